/*
 * Reads and writes one transmitter model over a serial link and prints its configuration protocol.
 * Each exchange builds a command string through the SC1504 device model in My230, sends it with
 * FormCommunication, and parses the reply that lands in the shared static
 * FormCommunication.AnswerFrom_9600_Port. Reading starts with InitReadFromTransmitter, which
 * clears that answer and sends the request. The caller then polls TryReadFromTransmitter, which
 * returns Wait until a reply is present and then runs the custom-table and status exchanges
 * itself, pumping the UI in 100 ms steps. Writing runs entirely inside InitWriteToTransmitter, in
 * the order unlock, user configuration, optional custom table, identity.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Data;
using System.IO.Ports;
using MineTra._330;
using MineTra.Properties;


using System.Drawing.Printing;
using System.Drawing;

namespace MineTra
{
    /// <summary>
    /// Keeps two views of one device: the SC1504 model in My230, whose values use the device's own
    /// scaling such as thousandths, and the flat public fields below, which hold engineering
    /// values. Of these fields, InitWriteToTransmitter copies only FilterLevel and ConfigDate back
    /// into My230 before building write commands from My230.
    /// </summary>
    [Serializable]
    public class Transmitter_230 : TransmitterBase
    {
        #region Constructor
        /// <summary>
        /// The name goes to the base class. SetDefaultValues then derives every field from the
        /// fresh My230, so the fields agree with the model before any device read.
        /// </summary>
        public Transmitter_230(String name)
            : base(name)
        {
            SetDefaultValues();
        }
        #endregion // Constructor

        #region Enumerators
        /// <summary>
        /// Tells how a sensor fault is shown. The device switch value 1 maps to DownScale. The
        /// value 2, and 0 or any unknown value once TryReadFromTransmitter normalises it, maps to
        /// UpScale.
        /// </summary>
        public enum ErrorIndication
        {
            DownScale = 0,
            UpScale = 1,
        }
        #endregion // Enumerators

        #region Properties
        /// <summary>
        /// After a read these hold the device span divided by 1000; for example, SpanHi 150000
        /// gives 150. The defaults come from SpanLoFloat and SpanHiFloat without that division.
        /// </summary>
        public Decimal RangeLower = 0m;
        public Decimal RangeUpper = 0m;
        /// <summary>
        /// These are derived from My230.SensorBreakSwitch and My230.SensorSCSwitch. Only that
        /// mapping sets them; nothing here writes them back to the device.
        /// </summary>
        public ErrorIndication SensorBreak = ErrorIndication.DownScale;
        public ErrorIndication SensorShort = ErrorIndication.DownScale;
        /// <summary>
        /// The switch is true when My230.SensorCorrectionSwitch is non-zero. After a read, the
        /// lower and upper values are the measured correction values divided by 1000; for example,
        /// 1250 becomes 1.25.
        /// </summary>
        public Boolean ErrorCorrectionSwitch = false;
        public Decimal ErrorCorrectionLower = 0m;
        public Decimal ErrorCorrectionUpper = 0m;
        public String Tag;
        public String UserSign;
        /// <summary>
        /// An eight-digit yyyyMMdd string from the local clock. It is set in SetDefaultValues and
        /// again on every InitWriteToTransmitter, then overwritten by the device value on read.
        /// </summary>
        public String ConfigDate;
        public int FilterLevel = 0;
        /// <summary>
        /// Copied from My230.RuntimeCounter with an int cast on each successful read.
        /// </summary>
        public int Hour24Counter = 0;

        public String FactoryId;
        public String PCNumber;
        public String CalibrationNumber;
        public String CalibrationDate;
        public String CPUno;

        /// <summary>
        /// TryReadFromTransmitter fills ProductId through SoftwareVer from My230.
        /// TryReadMoreFromTransmitter overwrites them with Module202 factory data once that
        /// exchange reports ready.
        /// </summary>
        public String TypeOfTransmitter;
        public String ProductId;
        public String HW;
        public String SerialNumber;
        public String VoNumber;
        public String SoftwareVer;

        /// <summary>
        /// Set from the device SensorType on read. It is used to construct the matching _330.Sensor
        /// that supplies the two ComboBox strings.
        /// </summary>
        public byte SensorNumber = 0;

        public String ComboBoxTransmitterName;
        public String ComboBoxTransmitterConnection;

        /// <summary>
        /// False after defaults. It becomes true only once the first read reply has parsed
        /// successfully.
        /// </summary>
        public Boolean TransmitterConnected = false;

        /// <summary>
        /// The reads replace My230.MyCompleteSensor, not this field, and the print page reads the
        /// sensor from My230.
        /// </summary>
        public _330.Sensor MyCompleteSensor = new _330.Sensor(13);

        /// <summary>
        /// Replaced by a new object on every successful read, so no state set on the previous
        /// instance survives a read.
        /// </summary>
        public SC1504 My230 = new SC1504();
        #endregion // Properties

        /// <summary>
        /// Fills the public fields from a freshly constructed My230, so a transmitter that has
        /// never been read still has a coherent range, error indication, filter and date.
        /// </summary>
        private void SetDefaultValues()
        {
            RangeLower = (decimal)My230.SpanLoFloat;
            RangeUpper = (decimal)My230.SpanHiFloat;
            SensorNumber = My230.MyCompleteSensor.SensorNumber;
            ComboBoxTransmitterName = My230.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My230.MyCompleteSensor.ConnectionName;
            // The switch is forced to 2 first, so the switch statement always takes case 2 and
            // SensorBreak starts as UpScale. The same table (1 is DownScale, anything else
            // UpScale) is used again in TryReadFromTransmitter.
            My230.SensorBreakSwitch = 2;
            switch (My230.SensorBreakSwitch)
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
            // Works like the sensor-break block above: the value is forced to 2, so SensorShort
            // starts as UpScale.
            My230.SensorSCSwitch = 2;
            switch (My230.SensorSCSwitch)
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
            // With correction on, the measured values are copied without the division by 1000 that
            // TryReadFromTransmitter applies. With correction off, both ends are zeroed.
            if (My230.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
                ErrorCorrectionLower = (decimal)My230.SensorCorrectionLoMeasuredValue;
                ErrorCorrectionUpper = (decimal)My230.SensorCorrectionHiMeasuredValue;
            }
            else
            {
                ErrorCorrectionSwitch = false;
                ErrorCorrectionLower = 0;
                ErrorCorrectionUpper = 0;
            }
            FilterLevel = My230.MainFilter;
            // The date is stamped into both the field and My230 so that a later write carries the
            // same value the UI shows.
            DateTime timeNow = DateTime.Now;                              // Use current time
            ConfigDate = timeNow.ToString("yyyyMMdd");
            My230.ConfigDate = ConfigDate;
            TransmitterConnected = false;
        }

        /// <summary>
        /// Starts a read without waiting. TryReadFromTransmitter must be polled afterwards to
        /// collect and parse the reply.
        /// </summary>
        public override void InitReadFromTransmitter()
        {
            // The answer is cleared before sending because TryReadFromTransmitter treats an empty
            // answer as "no reply yet". A leftover answer from an earlier exchange would otherwise
            // be parsed as this reply.
            FormCommunication.AnswerFrom_9600_Port = "";
            String str = My230.BuildReadDeviceCommand_41("00", "00", true);
            if (Module1.ReadHistory)
                str = My230.BuildReadDeviceCommand_41("00", "00", true);

            // Only sends. The reply arrives later in FormCommunication.AnswerFrom_9600_Port,
            // outside this method.
            FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(str, false);
        }

        /// <summary>
        /// A polling step. It returns Wait while no reply has arrived. Once a reply is present, it
        /// parses the device data and then runs the custom-table and status exchanges synchronously
        /// before returning Done or ErrorState.
        /// </summary>
        public override CommunicationStatus TryReadFromTransmitter()
        {
            
            CultureInfo provider = new CultureInfo("en-US");
            // An empty answer means the request from InitReadFromTransmitter is still outstanding,
            // so the caller should call again.
            if (FormCommunication.AnswerFrom_9600_Port == "")
                return (CommunicationStatus.Wait);

            // Parses into a new SC1504, so a reply that fails to parse leaves the current My230
            // and fields unchanged.
            SC1504 My1100 = new SC1504();

            if (!SC1504.UpDateFromCommand_41_V2_530(FormCommunication.AnswerFrom_9600_Port, My1100))
            {
                MessageBox.Show(My1100.ErrorInformation);
                return (CommunicationStatus.ErrorState);
            }

            // From here My230 and My1100 are the same object, so the later status parse into
            // My1100 also updates My230 directly.
            My230 = My1100;
            TransmitterConnected = true;

            // A version mismatch only shows a message; reading continues with the parsed data.
            if (My230.APIVersion != "01.02.00")
            {
                MessageBox.Show("Please update MineTra3(API=01.01.00) / The transmitter has a newer API interface " + My230.APIVersion);
            }

            // The device reports its sensor type; a new _330.Sensor for that number supplies the
            // names shown in the combo boxes.
            SensorNumber = My230.SensorType;
            _330.Sensor tempSensor = new _330.Sensor(SensorNumber);
            My230.MyCompleteSensor = tempSensor;

            ComboBoxTransmitterName = My230.MyCompleteSensor.ComboBoxName;
            ComboBoxTransmitterConnection = My230.MyCompleteSensor.ConnectionName;

            // The device stores the span in thousandths; for example, SpanLo -50000 and SpanHi
            // 150000 give a range of -50 to 150.
            RangeUpper = (decimal)My230.SpanHi / (decimal)1000;
            RangeLower = (decimal)My230.SpanLo / (decimal)1000;
            Tag = My230.Tag;
            UserSign = My230.ConfigUserSign;
            ConfigDate = My230.ConfigDate;
            FilterLevel = My230.MainFilter;
            Hour24Counter = (int)My230.RuntimeCounter;

            ProductId = My230.ProductID;
            HW = My230.HWVersion;
            SerialNumber = My230.SNBatch;
            VoNumber = My230.PONumber;
            SoftwareVer = My230.Firmware;
            // Only a zero switch counts as off. Any non-zero value turns correction on.
            if (My230.SensorCorrectionSwitch != 0)
            {
                ErrorCorrectionSwitch = true;
            }
            else
            {
                ErrorCorrectionSwitch = false;
            }
            // The measured correction values are scaled from thousandths even when correction is
            // off. For example, 1250 becomes 1.25.
            ErrorCorrectionLower = (decimal)((double)My230.SensorCorrectionLoMeasuredValue / 1000d);
            ErrorCorrectionUpper = (decimal)((double)My230.SensorCorrectionHiMeasuredValue / 1000d);

            // Normalises the device value. 1 stays DownScale with a value of 3550. 2 stays UpScale
            // with 22000. 0 or any other value is rewritten to 2 with 22000, so a following write
            // sends the normalised setting.
            switch (My230.SensorBreakSwitch)
            {
                case 0:
                    SensorBreak = ErrorIndication.UpScale;
                    My230.SensorBreakSwitch = 2;
                    My230.SensorBreakValue = 22000;
                    break;
                case 1:
                    SensorBreak = ErrorIndication.DownScale;
                    My230.SensorBreakValue = 3550;
                    break;
                case 2:
                    SensorBreak = ErrorIndication.UpScale;
                    My230.SensorBreakValue = 22000;
                    break;
                default:
                    SensorBreak = ErrorIndication.UpScale;
                    My230.SensorBreakSwitch = 2;
                    My230.SensorBreakValue = 22000;
                    break;
            }
            // Applies the same normalisation as the sensor-break switch: after this,
            // SensorSCSwitch is either 1 with a value of 3550 or 2 with 22000.
            switch (My230.SensorSCSwitch)
            {
                case 0:
                    SensorShort = ErrorIndication.UpScale;
                    My230.SensorSCSwitch = 2;
                    My230.SensorSCValue = 22000;
                    break;
                case 1:
                    SensorShort = ErrorIndication.DownScale;
                    My230.SensorSCValue = 3550;
                    break;
                case 2:
                    SensorShort = ErrorIndication.UpScale;
                    My230.SensorSCValue = 22000;
                    break;
                default:
                    SensorShort = ErrorIndication.UpScale;
                    My230.SensorSCSwitch = 2;
                    My230.SensorSCValue = 22000;
                    break;
            }

            int I = 20;
            string MyErrH = "";
            string MyErrC = "";
            string _Str;

            // The custom table is fetched only when the device reports one. Otherwise control goes
            // straight to the status request.
            if (My230.CustomTableSwitch != 0) 
            {
                byte RawDotNr = 0;
                // Every exchange clears the shared answer first, for the same reason as in
                // InitReadFromTransmitter.
                FormCommunication.AnswerFrom_9600_Port = ""; // reset
                _Str = "";
                if (My230.BuildHartReadInfo_50(ref _Str, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                    // Waits up to 20 passes of 100 ms, about two seconds, and exits early once an
                    // answer appears. DoEvents keeps the UI thread processing messages during the
                    // wait, and I == 0 afterwards is treated as a timeout.
                    for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (I == 0)
                        return (CommunicationStatus.ErrorState);
                    MyErrH = "";
                    MyErrC = "";

                    // CheckAnswer reports failure through its return value and fills the two error
                    // texts that the message shows.
                    if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                    {
                        MessageBox.Show(MyErrH + " / " + MyErrC);
                        return (CommunicationStatus.ErrorState);
                    }
                    string[] Data = null; // no resp
                    // The reply fields land in Data. Data[2] must equal 1 for the table to be
                    // read. Otherwise this whole block is skipped, and My230 keeps whatever table
                    // it was constructed with.
                    My230.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref Data);
                    if (Convert.ToUInt16(Data[2]) == 1)
                    {
                        // The info reply carries hex bytes: raw unit class and code in Data[3] and
                        // Data[4], output unit class and code in Data[5] and Data[6], and the
                        // number of table points in Data[7].
                        My230.HartRawUnitClass = Convert.ToByte(Data[3], 16);
                        My230.HartRawUnitCode = Convert.ToByte(Data[4], 16);
                        My230.HartOutputUnitClass = Convert.ToByte(Data[5], 16);
                        My230.HartOutputUnitCode = Convert.ToByte(Data[6], 16);
                        RawDotNr = Convert.ToByte(Data[7], 16);


                        // _AakKlar ends the loop. Tables1Second is true while a second request for
                        // points beyond the first 25 is still pending.
                        Boolean _AakKlar = false;
                        Boolean Tables1Second = true;
                        int I1;
                        int I2;
                        // One table collects the rows of both requests as string pairs in the
                        // columns In and Out.
                        DataTable TableIn = new DataTable();
                        TableIn.Clear();
                        String MyK = "In";
                        TableIn.Columns.Add(MyK, typeof(System.String));
                        MyK = "Out";
                        TableIn.Columns.Add(MyK, typeof(System.String));


                        do
                        {
                            FormCommunication.AnswerFrom_9600_Port = ""; // reset
                            _Str = "";
                            CustomTabel TempTabel = new CustomTabel();
                            // Requests are limited to 25 points. With 40 points, the first pass
                            // uses I1 = 25 and I2 = 0, and the second uses I1 = 15 and I2 = 25.
                            // With 10 points, a single pass uses I1 = 10 and I2 = 0.
                            if (RawDotNr > 25)
                            {
                                if (Tables1Second == true)
                                {
                                    I1 = 25;
                                    I2 = 0;
                                }
                                else
                                {
                                    I1 = RawDotNr - 25;
                                    I2 = 25;
                                }
                            }
                            else
                            {
                                I1 = RawDotNr;
                                I2 = 0;
                                // Clearing the flag here makes the single pass also the final one,
                                // so the table is installed right after it.
                                Tables1Second = false;
                            }

                            // If the request cannot be built, the whole read ends with ErrorState.
                            if (My230.BuildHartReadTabel_52(ref _Str, true, ref TempTabel, (byte)I1, (byte)I2))
                            {
                                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                                for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                                if (I == 0)
                                    return (CommunicationStatus.ErrorState);
                                MyErrH = "";
                                MyErrC = "";

                                if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                                {
                                    MessageBox.Show(MyErrH + " / " + MyErrC);
                                    return (CommunicationStatus.ErrorState);
                                }

                                String[] Tab = new String[2];
                                My230.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref Data);
                                // In a table reply, Data[3] holds the number of pairs, and the
                                // pairs start at Data[8] as input then output. ValuePointer
                                // therefore advances by 2 per row; for example, pair 0 is at 8 and
                                // 9 and pair 1 at 10 and 11.
                                Int32 ValuePointer = 8;
                                Convert.ToByte(Data[2], 16);
                                byte A5 = Convert.ToByte(Data[3], 16);
                                for (int i3 = 0; i3 < A5; i3++)
                                {
                                    decimal NewDouble = (decimal)SC1504.MyStringToSingel(Data[ValuePointer]);
                                    decimal NewDouble2 = (decimal)SC1504.MyStringToSingel(Data[ValuePointer + 1]);
                                    // When the raw unit code is 58, only the input value is
                                    // multiplied by 1000 before it is stored.
                                    if (My230.HartRawUnitCode == 58)
                                        NewDouble = NewDouble * (decimal)1000;
                                    try
                                    {

                                        // The format "0.####" keeps up to four decimals and drops
                                        // trailing zeros; for example, 12.34567 becomes "12.3457"
                                        // and 5 becomes "5".
                                        Tab[0] = NewDouble.ToString("0.####");
                                        Tab[1] = NewDouble2.ToString("0.####");

                                    }
                                    catch (System.Exception)
                                    {
                                        // After the message the row is still added, holding
                                        // whatever Tab contained from the previous row or null.
                                        MessageBox.Show("Error building table");
                                    }

                                    TableIn.Rows.Add(Tab);
                                    ValuePointer++;
                                    ValuePointer++;
                                }

                                // After the first of two passes, only the flag flips and the loop
                                // runs again. On the final pass, the table and unit codes are
                                // installed from this reply.
                                if (Tables1Second)
                                    Tables1Second = false;
                                else
                                {
                                    My230.MainCustomTabel.MyCustomTabel = TableIn;
                                    // The table reply has its unit bytes at different indexes than
                                    // the info reply: output class and code in Data[6] and
                                    // Data[7], raw class and code in Data[4] and Data[5].
                                    My230.HartOutputUnitClass = Convert.ToByte(Data[6], 16);
                                    My230.HartOutputUnitCode = Convert.ToByte(Data[7], 16);
                                    My230.HartRawUnitClass = Convert.ToByte(Data[4], 16);
                                    My230.HartRawUnitCode = Convert.ToByte(Data[5], 16);
                                    My230.MainCustomTabel.UnitClass = My230.HartOutputUnitClass;
                                    My230.MainCustomTabel.UnitNumber = My230.HartOutputUnitCode;
                                    My230.MainCustomTabel.UnitRawClass = My230.HartRawUnitClass;
                                    My230.MainCustomTabel.UnitRawCode = My230.HartRawUnitCode;
                                    _AakKlar = true;
                                }
                            }
                            else
                                return (CommunicationStatus.ErrorState);
                        }
                        while (!_AakKlar);
                    }
                }
            }
            //////////////////////////////////////////////////////
            // Get status
            //
            FormCommunication.AnswerFrom_9600_Port = ""; // reset
            // Status is read on every successful read, whether or not a custom table was fetched.
            _Str = "";
            // The builder signals failure by returning the literal string "false" rather than an
            // empty string.
            if ((_Str = My230.BuildReadDeviceStatus("00", true)) != "false")
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
            }
            else
                return (CommunicationStatus.ErrorState);

            for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            if (I == 0)
                return (CommunicationStatus.ErrorState);

            // Parses into My1100, which is already the same object as My230.
            if (!SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_9600_Port, My1100))
            {
                MessageBox.Show(My1100.ErrorInformation);
                return (CommunicationStatus.ErrorState);
            }

            My230.LoopVoltage = My1100.LoopVoltage;
            My230.DeviceTemperature = My1100.DeviceTemperature;
            My230.UnLockStatus = My1100.UnLockStatus; //1=unlocked, 2=unlocked pwrd, 4=locked

            // Done is reached only after the main data, the optional table and the status have all
            // been parsed.
            return (CommunicationStatus.Done);
        }

        /// <summary>
        /// Performs the whole write synchronously. It returns Done when all exchanges are
        /// confirmed, or ErrorState at the first failure, so it never returns Wait.
        /// </summary>
        public override CommunicationStatus InitWriteToTransmitter()
        {
            // Resets the Module202 status flag that InitReadMoreFromTransmitter and
            // TryReadMoreFromTransmitter later inspect.
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
            CultureInfo provider = new CultureInfo("en-US");

            // A new configuration date and the current FilterLevel are copied into My230 here,
            // because the later builders take their values from My230.
            DateTime timeNow = DateTime.Now;                              // Use current time
            ConfigDate = timeNow.ToString("yyyyMMdd");
            My230.ConfigDate = ConfigDate;

            //
            // Write setup
            //
            My230.MainFilter = (byte)FilterLevel;
            FormCommunication.AnswerFrom_9600_Port = ""; // reset
            int I;
            String _Str;

            //
            // UnLock
            //
            string MyErrH = "";
            string MyErrC = "";
            String Pas = "";
            // The unlock step runs only when My230.UnLockStatus is 1 or 2, as last read from the
            // device status. A value of 4 or any other value skips it and goes straight to the
            // configuration write.
            switch (My230.UnLockStatus)
            {
                case 1:
                case 2:
                    {
                        // Chooses the password. A device password that differs from the cached
                        // Module1.Password and is not the mask "********" is used as typed.
                        // Otherwise the cached password is used.
                        if (My230.Password != Module1.Password)
                        {
                            if (My230.Password != "********")
                            {
                                Pas = My230.Password;
                            }
                            else
                            {
                                Pas = Module1.Password;
                            }
                        }
                        else
                        {
                            Pas = Module1.Password;
                        }
                        // An empty password is sent as one space.
                        if (Pas == "")
                            Pas = " ";
                        _Str = My230.BuildWriteUnLockCommand_08("00", Pas, true);
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                        for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        if (I == 0)
                            return (CommunicationStatus.ErrorState);
                        MyErrH = "";
                        MyErrC = "";

                        // On rejection the cached password is cleared, so the next attempt does
                        // not reuse it. On success the accepted password is cached for later
                        // writes.
                        if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                        {
                            MessageBox.Show(MyErrH);
                            Module1.Password = "";
                            return (CommunicationStatus.ErrorState); 
                        }
                        else
                        {
                            Module1.Password = Pas;
                        }
                    }
                    break;
                case 4:
                    break;
                default:
                    break;
            }
            FormCommunication.AnswerFrom_9600_Port = "";
            _Str = "";
            // The user configuration is always written. A build failure or a rejected answer
            // aborts before any table or identity write.
            if (My230.BuilWriteUserConfig_330_G2(ref _Str, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                if (I == 0)
                    return (CommunicationStatus.ErrorState);
                MyErrH = "";
                MyErrC = "";

                if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                {
                    MessageBox.Show(MyErrH);
                    return (CommunicationStatus.ErrorState);
                }
            }
            else
            {
                return (CommunicationStatus.ErrorState);
            }

            // The custom table is written only when the switch is exactly 1. The read path accepts
            // any non-zero value.
            if (My230.CustomTableSwitch == 1)
            {
                // ClearTabel

                FormCommunication.AnswerFrom_9600_Port = ""; // reset
                _Str = "";
                // The table is cleared first. Only CheckAnswer decides success; the response
                // fields are not used further.
                if (My230.BuildHartClearTabel_54(ref _Str, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                    for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (I == 0)
                        return (CommunicationStatus.ErrorState);
                    MyErrH = "";
                    MyErrC = "";

                    if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                    {
                        MessageBox.Show(MyErrH + " / " + MyErrC);
                        return (CommunicationStatus.ErrorState);
                    }
                    string[] Data = null; // no resp
                    My230.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref Data);
                    try
                    {
                        Convert.ToUInt16(Data[3], 16);
                    }
                    catch (Exception)
                    { }
                }


                Boolean _AakKlar = false;
                Boolean Tables1Second = false;


                FormCommunication.AnswerFrom_9600_Port = ""; // reset
                _Str = "";

                byte OutUnitCode = My230.HartOutputUnitCode;
                byte OutUnitClass = My230.HartOutputUnitClass;

                // The first write covers rows starting at 0, at most 25 of them.
                int I1 = (byte)My230.MainCustomTabel.MyCustomTabel.Rows.Count;
                int I2 = 0;
                if (I1 > 25)
                    I1 = 25;
                do
                {
                    FormCommunication.AnswerFrom_9600_Port = ""; // reset
                    _Str = "";

                    // The start index I2 is passed before the count I1. With 40 rows the calls are
                    // (0, 25) and then (25, 15). With 10 rows there is a single call (0, 10).
                    if (My230.BuildHartWriteTabel_53(ref _Str, true, My230, (byte)I2, (byte)I1))
                    {
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                        for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                        {
                            Application.DoEvents();
                            Thread.Sleep(100);
                        }
                        if (I == 0)
                            return (CommunicationStatus.ErrorState);
                        MyErrH = "";
                        MyErrC = "";
                        if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                        {
                            MessageBox.Show("Error in table " + MyErrH + " / DeviceStatus = " + MyErrC);
                            return (CommunicationStatus.ErrorState);
                        }

                        string[] Data = null; // no resp
                        My230.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref Data);
                    }

                    // The row count is recomputed after each pass. For counts above 25 the second
                    // pass covers the rest; the second time through, the flag is already set, so
                    // the loop ends.
                    I1 = (byte)My230.MainCustomTabel.MyCustomTabel.Rows.Count;
                    if (I1 > 25)
                    {
                        I1 = I1 - 25;
                        I2 = 25;
                        if (!Tables1Second)
                            Tables1Second = true;
                        else
                            _AakKlar = true;
                    }
                    else
                        _AakKlar = true;
                }
                while (!_AakKlar);

                // Number ok?
                FormCommunication.AnswerFrom_9600_Port = ""; // reset
                _Str = "";
                // Reads the info back to confirm the device accepted the table. Data[9] must parse
                // as the decimal number 1.
                if (My230.BuildHartReadInfo_50(ref _Str, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                    for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (I == 0)
                        return (CommunicationStatus.ErrorState);
                    MyErrH = "";
                    MyErrC = "";

                    if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                    {
                        MessageBox.Show(MyErrH + " / " + MyErrC);
                        return (CommunicationStatus.ErrorState);
                    }
                    string[] Data = null; // no resp
                    My230.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref Data);
                    try
                    {
                        if (Convert.ToUInt16(Data[9]) != 1)
                        {
                            MessageBox.Show("Table not Ok / " + MyErrC);
                            return (CommunicationStatus.ErrorState);
                        }
                    }
                    catch (Exception)
                    {
                         // Missing or non-numeric reply fields count as failure.
                         return (CommunicationStatus.ErrorState); 
                    }
                }
                FormCommunication.AnswerFrom_9600_Port = ""; // reset
                _Str = "";
                // Registers the full row count with the device. Its reply must have Data[2] equal
                // to 1.
                I1 = (byte)My230.MainCustomTabel.MyCustomTabel.Rows.Count;
                if (My230.BuildHartWriteInfo_51(ref _Str, I1, true))
                {
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
                    for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    if (I == 0)
                        return (CommunicationStatus.ErrorState);
                    MyErrH = "";
                    MyErrC = "";

                    if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
                    {
                        MessageBox.Show(MyErrH + " / " + MyErrC);
                        return (CommunicationStatus.ErrorState);
                    }
                    string[] Data = null; // no resp
                    My230.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref Data);
                    try
                    {
                        if (Convert.ToUInt16(Data[2]) != 1)
                        {
                            MessageBox.Show("Table not Ok");
                            return (CommunicationStatus.ErrorState);
                        }
                    }
                    catch (Exception)
                    { return (CommunicationStatus.ErrorState); }
                }
            }
            /////////////////////////////////////////////////////
            // Write (Tag, Descriptor, Message) New device
            //
            FormCommunication.AnswerFrom_9600_Port = ""; // reset
            _Str = "";
            // The identity write always runs last, after the configuration and any table have been
            // accepted.
            if (My230.BuildNewWriteIdentity(ref _Str, true))
            {
                FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(_Str, false);
            }
            else
                return (CommunicationStatus.ErrorState);

            for (I = 20; (FormCommunication.AnswerFrom_9600_Port == "") && (I != 0); I--)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            if (I == 0)
                return (CommunicationStatus.ErrorState);
            MyErrH = "";
            MyErrC = "";

            if (!My230.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref MyErrH, ref MyErrC))
            {
                MessageBox.Show(MyErrH);
                return (CommunicationStatus.ErrorState);
            }

            return (CommunicationStatus.Done);
        }

        /// <summary>
        /// Starts the factory data read by invoking the Form202Control button handler directly,
        /// with null sender and arguments. It then maps Module202.ComStatus202 to a result:
        /// ComReady is Done, ComError is ErrorState, and anything else is Wait.
        /// </summary>
        public override CommunicationStatus InitReadMoreFromTransmitter()
        {

            Module202.CommunicationStatusDef MyErr = Module202.CommunicationStatusDef.ComInit;
            Form202Control.Default.ButtonReadID_Click(null, null);
            MyErr = Module202.ComStatus202;
            if (MyErr == Module202.CommunicationStatusDef.ComReady)
            {
                return (CommunicationStatus.Done);
            }
            else if (MyErr == Module202.CommunicationStatusDef.ComError)
            {
                return (CommunicationStatus.ErrorState);
            }
            else
            {
                return (CommunicationStatus.Wait);
            }
        }

        /// <summary>
        /// A polling step over the same Module202 status flag. Only when it reports ready are the
        /// factory fields copied into the identity fields.
        /// </summary>
        public override CommunicationStatus TryReadMoreFromTransmitter()
        {
            CultureInfo provider = new CultureInfo("en-US");
            Module202.CommunicationStatusDef MyErr = Module202.CommunicationStatusDef.ComInit;
            MyErr = Module202.ComStatus202;
            if (MyErr == Module202.CommunicationStatusDef.ComReady)
            {
                ProductId = Module202.ReadDevice202Factory.Id;
                HW = Module202.ReadDevice202Factory.HWVersion;
                SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                VoNumber = Module202.ReadDevice202Factory.VoNumber;
                SoftwareVer = Module202.ReadDevice202Factory.FirmWare;
                return (CommunicationStatus.Done);
            }
            else if (MyErr == Module202.CommunicationStatusDef.ComError)
            {
                return (CommunicationStatus.ErrorState);
            }
            else
            {
                return (CommunicationStatus.Wait);
            }
        }

        /// <summary>
        /// Returns Done immediately, because InitWriteToTransmitter has already waited for and
        /// checked every answer before returning.
        /// </summary>
        public override CommunicationStatus TryWaitForWriteComplete()
        {
            return (CommunicationStatus.Done);
        }

        // Our method that is invoked to print each page
        protected override void OnPrintProtocolPage(Object sender, PrintPageEventArgs e)
        {
            // Lays out one page. A title is centred at the top, a label column sits on the left,
            // and a bold value column sits 400 units to the right with the same line order so each
            // value lines up with its label. Below them is a nine-row calibration table.
            Font MyFont = new Font("Arial", 20, FontStyle.Bold);

            Font MyFont2 = new Font("Arial", 10, FontStyle.Regular);
            Font MyFont3 = new Font(MyFont2, FontStyle.Bold);

            String str = "";
            StringFormat MyF = new StringFormat();
            StringFormat MyF2 = new StringFormat();

            float leftMargin = e.MarginBounds.Left;
            float topMargin = e.MarginBounds.Top;
            
            // MyF centres the title across the margins. MyF2 right-aligns each table cell inside
            // its rectangle.
            MyF.Alignment = StringAlignment.Center;
            MyF2.Alignment = StringAlignment.Far;

            
            e.Graphics.DrawString(My.Resources.Resources.Protocol, MyFont, Brushes.Black, e.MarginBounds, MyF);
            str = My.Resources.Resources.ProductId + "\n" + My.Resources.Resources.Transmitter + "\n" +
                My.Resources.Resources.Tag + "\n" + My.Resources.Resources.Sensors + "\n" +
                My.Resources.Resources.LowerRangeValue + "\n" + My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" +
                My.Resources.Resources.UpperRangeValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n" +
                My.Resources.Resources.SensorBreak + "\n" + My.Resources.Resources.SensorShort + "\n" + My.Resources.Resources.SerialNumber + "\n" +
                My.Resources.Resources.PONumber + "\n" + My.Resources.Resources.Signature + "\n";

            // The label column is built here. Its line order must match the value column built
            // later, one line per value.
            str = My.Resources.Resources.ProductId + "\n" + My.Resources.Resources.Transmitter + "\n" +
                My.Resources.Resources.Tag + "\n" + My.Resources.Resources.Description + "\n"+
                My.Resources.Resources.Message + "\n" +My.Resources.Resources.Sensors + "\n" +
                My.Resources.Resources.LowerRangeValue + "\n"+
                My.Resources.Resources.UpperRangeValue + "\n" +
                My.Resources.Resources.Connection + "\n";

            // TwoWire and Tc print two value lines for the connection, so each gets one extra
            // label here to keep the columns aligned.
            ConnectionType t = My230.MyCompleteSensor.Connection;
            switch (t)
            {
                case ConnectionType.TwoWire:
                    str = str + My.Resources.Resources.WireResistance + "\n";
                    break;
                case ConnectionType.Tc:
                    str = str + My.Resources.Resources.ColdJunctionTemperature + "\n";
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
                    str = str + "N/A\n";
                    break;
            }
            
            string str1 = My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" +
                My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n";
            
            string str2 = My.Resources.Resources.SensorBreak + "\n" + My.Resources.Resources.SensorShort + "\n" +
                My.Resources.Resources.SerialNumber + "\n" +
                My.Resources.Resources.PONumber + "\n" + My.Resources.Resources.ConfigurationCounter + "\n" + My.Resources.Resources.OperationalHours + "\n" + My.Resources.Resources.Signature + "\n" + My.Resources.Resources.DateString + "\n";

            // The correction labels are appended, after a blank line, only when the correction
            // switch is exactly 1. The same test controls the value column and the table position.
            if (My230.SensorCorrectionSwitch == 1)
                str = str + str2 + "\n" + str1;
            else
                str = str + str2;
            
            // Labels start 50 units below the top margin, leaving room for the title.
            e.Graphics.DrawString(str, MyFont2, Brushes.Black, leftMargin, topMargin + 50);
            
            TemperatureUnit MyCurrentUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
            // Temperatures are built as kelvin values. The correction reference and measured
            // values come in thousandths; for example, 273150 gives 273.15 K. The span floats are
            // used without scaling.
            AbsoluteTemperature LingLo = new AbsoluteTemperature((decimal)My230.SpanLoFloat, TemperatureUnit.K);
            AbsoluteTemperature ERLo = new AbsoluteTemperature((decimal)My230.SensorCorrectionLoReferenceValue / (decimal)1000, TemperatureUnit.K);
            AbsoluteTemperature EMLo = new AbsoluteTemperature((decimal)My230.SensorCorrectionLoMeasuredValue / (decimal)1000, TemperatureUnit.K);
            AbsoluteTemperature LingHi = new AbsoluteTemperature((decimal)My230.SpanHiFloat, TemperatureUnit.K);
            AbsoluteTemperature ERHi = new AbsoluteTemperature((decimal)My230.SensorCorrectionHiReferenceValue / (decimal)1000, TemperatureUnit.K);
            AbsoluteTemperature EMHi = new AbsoluteTemperature((decimal)My230.SensorCorrectionHiMeasuredValue / (decimal)1000, TemperatureUnit.K);
            PhysicalQuantity QRangeLo = new PhysicalQuantity(RangeLower, My230.MyCompleteSensor.PhysicallyName);
            String QRangeUnit = Settings.Default.CurrentTemperatureUnit;

            double MyRangeLower = 0;
            double MyRangeUpper = 0;
            double MyERLo = 0;
            double MyEMLo = 0;
            double MyERHi = 0;
            double MyEMHi = 0;

            // Chooses the values and unit for the range and corrections. Temperature-type values
            // are converted to the unit chosen in settings, with the range rounded to whole
            // numbers and the corrections to two decimals. Other values keep their own unit.
            if ((My230.SensorType < 200) & (My230.CustomTableSwitch == 0))
            {
                if (My230.MyCompleteSensor.Temperature)
                {
                    MyRangeLower = (Double)Math.Round(LingLo[MyCurrentUnit], 0);
                    MyRangeUpper = (Double)Math.Round(LingHi[MyCurrentUnit], 0);
                    MyERLo = (Double)Math.Round(ERLo[MyCurrentUnit], 2);
                    MyEMLo = (Double)Math.Round(EMLo[MyCurrentUnit], 2);
                    MyERHi = (Double)Math.Round(ERHi[MyCurrentUnit], 2);
                    MyEMHi = (Double)Math.Round(EMHi[MyCurrentUnit], 2);
                }
                else
                {
                    // A standard non-temperature sensor uses RangeLower and RangeUpper, which were
                    // already divided by 1000 on read. The unit comes from the sensor's
                    // PhysicallyName.
                    MyRangeLower = (Double)Math.Round(RangeLower, 0);
                    MyRangeUpper = (Double)Math.Round(RangeUpper, 0);
                    MyERLo = (Double)Math.Round((decimal)My230.SensorCorrectionLoReferenceValue / (decimal)1000, 2);
                    MyEMLo = (Double)Math.Round((decimal)My230.SensorCorrectionLoMeasuredValue / (decimal)1000, 2);
                    MyERHi = (Double)Math.Round((decimal)My230.SensorCorrectionHiReferenceValue / (decimal)1000, 2);
                    MyEMHi = (Double)Math.Round((decimal)My230.SensorCorrectionHiMeasuredValue / (decimal)1000, 2);
                    QRangeUnit = QRangeLo.Unit.ToString();
                }
            }
            else
            {
                // Sensor type 207 is converted like a temperature sensor even though it is at or
                // above 200.
                if (My230.SensorType == 207)
                {
                    MyRangeLower = (Double)Math.Round(LingLo[MyCurrentUnit], 0);
                    MyRangeUpper = (Double)Math.Round(LingHi[MyCurrentUnit], 0);
                    MyERLo = (Double)Math.Round(ERLo[MyCurrentUnit], 2);
                    MyEMLo = (Double)Math.Round(EMLo[MyCurrentUnit], 2);
                    MyERHi = (Double)Math.Round(ERHi[MyCurrentUnit], 2);
                    MyEMHi = (Double)Math.Round(EMHi[MyCurrentUnit], 2);
                }
                else
                {
                    if (My230.MainCustomTabel.IsTemperature)
                    {
                        MyRangeLower = (Double)Math.Round(LingLo[MyCurrentUnit], 0);
                        MyRangeUpper = (Double)Math.Round(LingHi[MyCurrentUnit], 0);
                        MyERLo = (Double)Math.Round(ERLo[MyCurrentUnit], 2);
                        MyEMLo = (Double)Math.Round(EMLo[MyCurrentUnit], 2);
                        MyERHi = (Double)Math.Round(ERHi[MyCurrentUnit], 2);
                        MyEMHi = (Double)Math.Round(EMHi[MyCurrentUnit], 2);
                    }
                    else
                    {
                        // A custom table that is not a temperature uses the raw span floats
                        // unrounded and the table's unit name. The four correction values stay 0.
                        MyRangeLower = (Double)My230.SpanLoFloat;
                        MyRangeUpper = (Double)My230.SpanHiFloat;
                        QRangeUnit = My230.MyCompleteTabel.UnitName;
                    }
                }
            }
            
            // ErrorIndication
            String ErrorBreak = "";
            // Maps the switch value to text: 2 is up-scale, 1 is down-scale, anything else is
            // shown as off. After TryReadFromTransmitter the switch holds only 1 or 2.
            if (My230.SensorBreakSwitch == 2)
                ErrorBreak = My.Resources.Resources.UpScale;
            else if (My230.SensorBreakSwitch == 1)
                ErrorBreak = My.Resources.Resources.DownScale;
            else
                ErrorBreak = My.Resources.Resources.SetToOff;

            String ErrorShortcut = "";
            if (My230.SensorSCSwitch == 2)
                ErrorShortcut = My.Resources.Resources.UpScale;
            else if (My230.SensorSCSwitch == 1)
                ErrorShortcut = My.Resources.Resources.DownScale;
            else
                ErrorShortcut = My.Resources.Resources.SetToOff;

            // Uses the device's ProductID and PONumber from My230, not the ProductId field of this
            // object.
            String ProductId = My230.ProductID;
            String Headline2 = My230.PONumber;

            // Picks one of two fixed name prefixes, depending on whether the transmitter name
            // contains "TT".
            string MyHartString = Module1.transmitterName;

            if (MyHartString.Contains("TT"))
                MyHartString = "Jaldeto OPTITEMP " + MyHartString;
            else
                MyHartString = "Symeza MinIPAQ " + MyHartString;

            String SensorRawPart = My230.MyCompleteSensor.CompleteName;

            str = ProductId + "\n" +
                MyHartString + "\n" + Tag + "\n" +
                SensorRawPart + "\n" + Convert.ToString(MyRangeLower) + " " + QRangeUnit + "\n" +
                Convert.ToString(ERLo) + " " + QRangeUnit + "\n" +
                Convert.ToString(EMLo) + " " + QRangeUnit + "\n" +
                Convert.ToString(ErrorCorrectionLower) + " " + QRangeUnit + "\n" +
                Convert.ToString(MyRangeUpper) + " " + QRangeUnit + "\n" +
                Convert.ToString(ErrorCorrectionUpper) + " " + QRangeUnit + "\n" +
                ErrorBreak + "\n" + ErrorShortcut + "\n" + SerialNumber + "\n" +
                Headline2 + "\n" + UserSign + "\n\n\n";


            // The value column, built in the same order as the labels: product, name, tag,
            // descriptor, message, sensor, lower and upper range.
            str = ProductId + "\n" +
                MyHartString + "\n" + My230.Tag + "\n" + My230.Descriptor + "\n" + My230.Message + "\n" +
                My230.MyCompleteSensor.ComboBoxName + "\n" + Convert.ToString(MyRangeLower) + " " + QRangeUnit + "\n" +
                 Convert.ToString(MyRangeUpper) + " " + QRangeUnit + "\n";
            // The loop resistance is stored in thousandths of an ohm; for example, 1500 prints as
            // 1.5 Ω.
            decimal MyLoopResistance = (Decimal)My230.RTD_2wireLoopResistance / 1000;
            switch (t)
            {
                case ConnectionType.TwoWire:
                    str = str + My.Resources.Resources.TwoWire + "\n" + MyLoopResistance.ToString() +" Ω\n";
                    break;
                case ConnectionType.ThreeWire:
                    str = str + My.Resources.Resources.ThreeWire + "\n";
                    break;
                case ConnectionType.ForuWire:
                    str = str + My.Resources.Resources.FourWire + "\n";
                    break;
                // A thermocouple prints two lines, the wire type and then the cold-junction
                // compensation, matching the Connection and ColdJunctionTemperature labels.
                case ConnectionType.Tc:
                    str = str + My.Resources.Resources.TwoWire + "\n";
                    string MyTCCompensationType = "";
                    // Compensation type 1 prints internal and 2 prints external. Type 3 prints
                    // fixed together with its value, and any other value prints N/A.
                    switch (My230.CJCSelectType)
                    {
                        case 1:
                            MyTCCompensationType = My.Resources.Resources.CJCInternal;
                            break;
                        case 2:
                            MyTCCompensationType = My.Resources.Resources.CJCExternal;
                            break;
                        case 3:
                            MyTCCompensationType = My.Resources.Resources.CJCFixed + " ";
                            TemperatureUnit TUnit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
                            // The fixed value is in thousandths of kelvin; for example, 273150 is
                            // 273.15 K before conversion to the chosen unit, formatted with up to
                            // two decimals.
                            string v = (new AbsoluteTemperature((decimal)My230.CJCFixedValue / (decimal)1000, TemperatureUnit.K)).ToString("0.##", TUnit);
                            MyTCCompensationType = MyTCCompensationType + v + " " + TUnit.ToString();
                            break;
                        default:
                            MyTCCompensationType = "N/A";
                            break;
                    }
                    str = str + MyTCCompensationType + "\n";
                    break;
                case ConnectionType.Pot:
                    str += "Potentiometer \n";
                    break;
                case ConnectionType.Vcc:
                    str += "Volt \n";
                    break;
                default:
                    str += "N/A\n";
                    break;
            }

            // These are the rounded or converted correction values from the unit choice above,
            // printed only when correction is on.
            str1 = Convert.ToString(MyERLo) + " " + QRangeUnit + "\n" +
                Convert.ToString(MyEMLo) + " " + QRangeUnit + "\n" +
                Convert.ToString(MyERHi) + " " + QRangeUnit + "\n" +
                Convert.ToString(MyEMHi) + " " + QRangeUnit + "\n";
            // These values come straight from My230, so they show what the device last reported
            // rather than the public fields.
            str2 = ErrorBreak + "\n" + ErrorShortcut + "\n" +My230.SNBatch +"\n"+ My230.PONumber +"\n"+
                My230.ConfigurationCounter.ToString() + "\n" + My230.RuntimeCounter.ToString() + "\n" + My230.ConfigUserSign + "\n" +
                My230.ConfigDate + "\n";

            if (My230.SensorCorrectionSwitch == 1)
                str = str + str2 + "\n" + str1;
            else
                str = str + str2;

            // The value column is drawn in bold, 400 units to the right of the labels.
            e.Graphics.DrawString(str, MyFont3, Brushes.Black, leftMargin + 400, topMargin + 50);
            
            // The table starts 400 units below the top margin, or 450 when the correction lines
            // make both columns longer.
            int MyTop = 400;
            if (My230.SensorCorrectionSwitch == 1)
                MyTop = 450;
            

            e.Graphics.DrawString("_______________________________________________________________________", MyFont2, Brushes.Black, leftMargin, topMargin + MyTop);

            e.Graphics.DrawString(My.Resources.Resources.Input + " (" + QRangeUnit + ")", MyFont2, Brushes.Black, new RectangleF(leftMargin, topMargin + MyTop + 25, 100, 200), MyF2);

            // The input column steps through the range in eighths. A span of 200 gives steps of
            // 25, a whole number, so the format "0.##" prints 0, 25 and so on. A span of 100 gives
            // 12.5, so the format "0.00" prints 0.00, 12.50 and so on.
            Decimal RandDifferenz = (Decimal)(MyRangeUpper - MyRangeLower);
            string StringFormatter = "";
            if (Decimal.Truncate(RandDifferenz / 8) == RandDifferenz / 8)
                StringFormatter = "0.##";
            else
                StringFormatter = "0.00";
            // Nine rows (i from 0 to 8) run from the lower to the upper range, 30 units apart,
            // starting 85 units below MyTop. The current temperature unit is passed to ToString as
            // the format provider.
            for (int i = 0; i <= 8; i++)
            {
                Decimal Temp2 = (Decimal)MyRangeLower + ((RandDifferenz) * (Decimal)i) / (Decimal)8; ;

                str = Temp2.ToString(StringFormatter, MyCurrentUnit);
                e.Graphics.DrawString(str, MyFont2, Brushes.Black, new RectangleF(leftMargin, topMargin + MyTop + 85 + i * 30, 100, 200), MyF2);
            }
            e.Graphics.DrawString(My.Resources.Resources.TheoreticalOut + " (mA)", MyFont2, Brushes.Black, new RectangleF(leftMargin + 150, topMargin + MyTop + 25, 110, 200), MyF2);

            // The theoretical output uses the same nine rows from 4 mA to 20 mA in 2 mA steps: 4,
            // 6, 8 and so on up to 20.
            RandDifferenz = 16;
            for (int i = 0; i <= 8; i++)
            {
                Decimal Temp2 = (Decimal)4 + ((RandDifferenz) * (Decimal)i) / (Decimal)8;
                str = Temp2.ToString("0.##");
                e.Graphics.DrawString(str, MyFont2, Brushes.Black, new RectangleF(leftMargin + 120, topMargin + MyTop + 85 + i * 30, 100, 200), MyF2);
            }

            // The measured output and difference columns print blank underscores on the same rows,
            // for values filled in by hand.
            e.Graphics.DrawString(My.Resources.Resources.MeasuredOut + " (mA)", MyFont2, Brushes.Black, new RectangleF(leftMargin + 300, topMargin + MyTop + 25, 110, 200), MyF2);
            for (int i = 0; i <= 8; i++)
            {
                str = "_________";
                e.Graphics.DrawString(str, MyFont2, Brushes.Black, new RectangleF(leftMargin + 300, topMargin + MyTop + 85 + i * 30, 100, 200), MyF2);
            }

            e.Graphics.DrawString(My.Resources.Resources.Diff + " (%)", MyFont2, Brushes.Black, new RectangleF(leftMargin + 450,topMargin + MyTop + 25, 100, 200), MyF2);
            for (int i = 0; i <= 8; i++)
            {
                str = "_________";
                e.Graphics.DrawString(str, MyFont2, Brushes.Black, new RectangleF(leftMargin + 450, topMargin + MyTop + 85 + i * 30, 100, 200), MyF2);
            }

            // The date and signature labels go at the foot of the page. Next to them, in bold, are
            // the time of printing and a signature line.
            DateTime timeNow = DateTime.Now;                              // Use current time
            str = My.Resources.Resources.DateString + "\n\n" + My.Resources.Resources.Signature;
            e.Graphics.DrawString(str, MyFont2, Brushes.Black, leftMargin, topMargin + MyTop + 475);
            str = timeNow.ToString() + "\n\n_________________________________";
            e.Graphics.DrawString(str, MyFont3, Brushes.Black, leftMargin + 300, topMargin + MyTop + 475);
        }
      }
    }
