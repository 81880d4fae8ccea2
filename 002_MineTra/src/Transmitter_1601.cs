/*
 * Holds the configuration of one transmitter type as public fields that mirror an SC1504 device
 * image kept in My330. It reads that image from the device, writes it back and prints a
 * calibration protocol page from it. Device traffic goes through the static answer strings on
 * FormCommunication: each is cleared to "" before a command is sent, and stays "" until a reply
 * arrives. Reading is split: InitReadFromTransmitter sends the first command, and
 * TryReadFromTransmitter returns Wait until a reply is present, then runs its remaining exchanges
 * blocking. Writing runs its whole sequence inside InitWriteToTransmitter.
 */
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MineTra._330;

namespace MineTra
{
	[Serializable]
public class Transmitter_1601 : TransmitterBase
{
		/// <summary>
		/// Two-state fault setting, chosen in this class by comparing the device's break and short
		/// values against fixed thresholds.
		/// </summary>
		public enum ErrorIndication
		{
			DownScale = 0,
			UpScale = 1
		}
		/// <summary>
		/// Filled from My330.SpanLo and SpanHi. The print page shows these unscaled only for
		/// non-temperature sensors. Temperature spans are shown from My330, divided by 1000.
		/// </summary>
		public int RangeLower;

		public int RangeUpper;

		public ErrorIndication SensorBreak;

		public ErrorIndication SensorShort;

		/// <summary>
		/// Mirrors My330.SensorCorrectionSwitch != 0. SetDefaultValues copies the measured
		/// correction values unscaled. TryReadFromTransmitter divides them by 1000, so 25000
		/// becomes 25.
		/// </summary>
		public bool ErrorCorrectionSwitch;

		public decimal ErrorCorrectionLower;

		public decimal ErrorCorrectionUpper;

		public string Tag;

		public string UserSign;

		/// <summary>
		/// Eight-digit yyyyMMdd text. It is stamped with today at construction and on every write,
		/// and replaced by the device's value on a read.
		/// </summary>
		public string ConfigDate;

		public int FilterLevel;

		/// <summary>
		/// Truncated to int from the device's RuntimeCounter on each read.
		/// </summary>
		public int Hour24Counter;

		public string FactoryId;

		public string PCNumber;

		public string CalibrationNumber;

		public string CalibrationDate;

		public string CPUno;

		public string TypeOfTransmitter;

		public string ProductId;

		public string HW;

		public string SerialNumber;

		public string VoNumber;

		public string SoftwareVer;

		/// <summary>
		/// Set from My330.SensorType on a read. Values above 200 make TryReadFromTransmitter also
		/// fetch a custom table.
		/// </summary>
		public byte SensorNumber;

		public string ComboBoxTransmitterName;

		public string ComboBoxTransmitterConnection;

		/// <summary>
		/// False after construction; set true only once a read reply parses successfully.
		/// </summary>
		public bool TransmitterConnected;

		public CustomTabel MyCustomTabel = new CustomTabel();

		public _330.Sensor MyCompleteSensor = new _330.Sensor(14);

		/// <summary>
		/// The device image that every command builder and the print page work from. A successful
		/// read replaces it with the freshly parsed instance.
		/// </summary>
		public SC1504 My330 = new SC1504();

        /// <summary>
        /// Passes the name to the base class, then derives the field defaults from the new My330.
        /// </summary>
        public Transmitter_1601(string name) : base(name)
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Reads defaults off the new device image and pushes several values back into it:
		/// zero-degree resistance, sensor number 63, filter level 3 and today's date. SensorNumber
		/// keeps the number from before 63 was set. The combo box names are read twice, and the
		/// second pair, taken after the change, is what remains.
		/// </summary>
		private void SetDefaultValues()
		{

			RangeLower = My330.SpanLo;
			RangeUpper = My330.SpanHi;
			My330.PtXResistanceZeroDegreeCelsius = 100000u;
			SensorNumber = My330.MyCompleteSensor.SensorNumber;
			ComboBoxTransmitterName = My330.MyCompleteSensor.ComboBoxName;
			ComboBoxTransmitterConnection = My330.MyCompleteSensor.ConnectionName;
			My330.MyCompleteSensor.SensorNumber = 63;
			ComboBoxTransmitterName = My330.MyCompleteSensor.ComboBoxName;
			ComboBoxTransmitterConnection = My330.MyCompleteSensor.ConnectionName;
			// The break and short settings are assigned only when their switch is non-zero;
			// otherwise they keep the enum default DownScale. Values above 20500 mean UpScale, so
			// 21000 gives UpScale and 3500 gives DownScale.
			if (My330.SensorBreakSwitch != 0)
			{
				if (My330.SensorBreakValue > 20500)
				{
					SensorBreak = ErrorIndication.UpScale;
				}
				else
				{
					SensorBreak = ErrorIndication.DownScale;
				}
			}
			if (My330.SensorSCSwitch != 0)
			{
				if (My330.SensorSCValue > 20500)
				{
					SensorShort = ErrorIndication.UpScale;
				}
				else
				{
					SensorShort = ErrorIndication.DownScale;
				}
			}
			// With correction off, both correction bounds are reset to zero, so stale values never
			// survive.
			if (My330.SensorCorrectionSwitch != 0)
			{
				ErrorCorrectionSwitch = true;
				ErrorCorrectionLower = (decimal)My330.SensorCorrectionLoMeasuredValue;
				ErrorCorrectionUpper = (decimal)My330.SensorCorrectionHiMeasuredValue;
			}
			else
			{
				ErrorCorrectionSwitch = false;
				ErrorCorrectionLower = default(decimal);
				ErrorCorrectionUpper = default(decimal);
			}
			// Filter level 3 is forced on the device image, and FilterLevel mirrors it so both
			// start equal.
			My330.MainFilter = 3;
			FilterLevel = My330.MainFilter;
			DateTime now = DateTime.Now;
			ConfigDate = now.ToString("yyyyMMdd");
			My330.ConfigDate = ConfigDate;
            TransmitterConnected = false;
		}


		/// <summary>
		/// Clears both answer buffers so the poller sees "" until the new reply arrives. It then
		/// sends the device read command on the RS485 port. The second argument becomes "01"
		/// instead of "00" when Module1.ReadHistory is set.
		/// </summary>
		public override void InitReadFromTransmitter()
		{
            FormCommunication.AnswerFrom_9600_Port = "";
            FormCommunication.AnswerFrom_RS485_Port = "";
			string command = My330.BuildReadDeviceCommand_41("00", "00", useFixedAddress: true);
			if (Module1.ReadHistory)
			{
				command = My330.BuildReadDeviceCommand_41("00", "01", useFixedAddress: true);
			}
			FormCommunication.Default.OpenAndSendTo_485_Comport(command);
		}

		/// <summary>
		/// Polled repeatedly. It returns Wait while the RS485 buffer is empty. Once a reply is
		/// present it parses it, copies it into the fields, then performs blocking follow-up
		/// exchanges: an optional table read and a status read.
		/// </summary>
		public override CommunicationStatus TryReadFromTransmitter()
		{
			new System.Globalization.CultureInfo("en-US");
			if (FormCommunication.AnswerFrom_RS485_Port == "")
			{
				return CommunicationStatus.Wait;
			}
            // Parses into a fresh instance so that a failed parse leaves My330 untouched. On
            // failure the buffer is cleared so the next poll does not reparse the same reply.
            SC1504 device = new SC1504();
			if (!SC1504.UpDateFromReadUserCommand_41_1601(FormCommunication.AnswerFrom_RS485_Port, device))
			{
				MessageBox.Show(device.ErrorInformation);
				FormCommunication.AnswerFrom_RS485_Port = "";
				return CommunicationStatus.ErrorState;
			}
			My330 = device;
            TransmitterConnected = true;
			// The version check compares strings, not numeric parts. A reported "1.3.0" sorts
			// after "1.2.0" and raises the update prompt, but reading continues.
			if (string.Compare(My330.APIVersion, "1.2.0") > 0 && !(My330.APIVersion == "1.0.0"))
			{
				MessageBox.Show("Please update MineTra3 (API=1.2.0) / The transmitter has a newer API interface " + My330.APIVersion);
			}
			SensorNumber = My330.SensorType;
			// Rebuilds the sensor description from the reported SensorType, so the combo box names
			// follow the device rather than the defaults.
			_330.Sensor myCompleteSensor = new _330.Sensor(SensorNumber);
			My330.MyCompleteSensor = myCompleteSensor;
			ComboBoxTransmitterName = My330.MyCompleteSensor.ComboBoxName;
			ComboBoxTransmitterConnection = My330.MyCompleteSensor.ConnectionName;
			RangeUpper = My330.SpanHi;
			RangeLower = My330.SpanLo;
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
			// Correction values arrive in thousandths, e.g. 1250 becomes 1.25.
			ErrorCorrectionLower = (decimal)(My330.SensorCorrectionLoMeasuredValue / 1000d);
			ErrorCorrectionUpper = (decimal)(My330.SensorCorrectionHiMeasuredValue / 1000d);
			// Only SensorBreakValue is consulted, and SensorShort is always set to the same
			// choice. At or below 3550 both become DownScale. Any higher value, or a switch of 0,
			// gives UpScale for both.
			if (My330.SensorBreakSwitch != 0)
			{
				if (My330.SensorBreakValue <= 3550)
				{
					SensorBreak = ErrorIndication.DownScale;
					SensorShort = ErrorIndication.DownScale;
				}
				else if (My330.SensorBreakValue >= 22000)
				{
					SensorBreak = ErrorIndication.UpScale;
					SensorShort = ErrorIndication.UpScale;
				}
				else
				{
					SensorBreak = ErrorIndication.UpScale;
					SensorShort = ErrorIndication.UpScale;
				}
			}
			else
			{
				SensorBreak = ErrorIndication.UpScale;
				SensorShort = ErrorIndication.UpScale;
			}
			// Temp1 is the poll budget for each wait: 20 tries of 100 ms, about two seconds.
			string Command = "";
			int Temp1 = 20;
			// Sensor types above 200 carry a custom table, which is read over the 9600 port. The
			// builder returns the text "false" when it cannot build a command.
			if (My330.SensorType > 200)
			{
                FormCommunication.AnswerFrom_9600_Port = "";
                Command = "";
				if ((Command = My330.BuildReadTabelCommand("00", "00", useFixedAddress: true)) != "false")
				{
                    FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Command, false);
				}
				else
				{
					return CommunicationStatus.ErrorState;
				}
                Temp1 = 20;
				// Waits for a reply while DoEvents keeps the UI message queue processed. The loop
				// ends either when text appears or when the budget reaches 0.
				while (FormCommunication.AnswerFrom_9600_Port == "" && Temp1 != 0)
				{
					Application.DoEvents();
					Thread.Sleep(100);
					Temp1--;
				}
				// A budget of 0 is taken as a timeout, and the read ends with ErrorState.
				if (Temp1 == 0)
				{
                    return CommunicationStatus.ErrorState;
				}
				CustomTabel tabel = new CustomTabel();
				var tabelrecords = 0;
                // Fills the table and its record count from the reply, converting to My330.Unit.
                // The table is passed by ref so a second page can be parsed into the same object.
                if (!SC1504.UpDateFromReadTabel_44(FormCommunication.AnswerFrom_9600_Port, ref tabel, ref tabelrecords, My330.Unit))
                {
					MessageBox.Show(device.ErrorInformation);
					return CommunicationStatus.ErrorState;
				}
				// More than 25 records means the table continues on page "01". That page is
				// requested and parsed into the same table, with the record count reset first.
				if (tabelrecords > 25)
				{
                    FormCommunication.AnswerFrom_9600_Port = "";
                    Command = "";
					if ((Command = My330.BuildReadTabelCommand("00", "01", useFixedAddress: true)) != "false")
					{
                        FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(Command, false);
					}
					else
					{
						return CommunicationStatus.ErrorState;
					}
                    Temp1 = 20;
					while (FormCommunication.AnswerFrom_9600_Port == "" && Temp1 != 0)
					{
						Application.DoEvents();
						Thread.Sleep(100);
						Temp1--;
					}
					if (Temp1 == 0)
					{
						return CommunicationStatus.ErrorState;
					}
					tabelrecords = 0;
                    if (!SC1504.UpDateFromReadTabel_44(FormCommunication.AnswerFrom_9600_Port, ref tabel, ref tabelrecords, My330.Unit))
                    {
						MessageBox.Show(device.ErrorInformation);
						return CommunicationStatus.ErrorState;
					}

					// Both branches install the table identically. MyCompleteTabel becomes the
					// same object as MainCustomTabel, and IsTemperature is copied from the sensor
					// description.
					My330.MainCustomTabel = tabel;
					My330.MainCustomTabel.TabelComplete = true;
					My330.MainCustomTabel.IsTemperature = My330.MyCompleteSensor.Temperature;
					My330.MyCompleteTabel = My330.MainCustomTabel;
				}
				else
				{
					My330.MainCustomTabel = tabel;
					My330.MainCustomTabel.TabelComplete = true;
					My330.MainCustomTabel.IsTemperature = My330.MyCompleteSensor.Temperature;
					My330.MyCompleteTabel = My330.MainCustomTabel;
				}
			}

			// After the configuration, a status read fetches loop voltage, device temperature and
			// unlock state over RS485.
			FormCommunication.AnswerFrom_RS485_Port = "";
			Command = "";
			if ((Command = My330.BuildReadDeviceStatus("00", useFixedAddress: true)) != "false")
			{
				FormCommunication.Default.OpenAndSendTo_485_Comport(Command);
			}
			else
			{
				return CommunicationStatus.ErrorState;
			}
			Temp1 = 20;
			while (FormCommunication.AnswerFrom_RS485_Port == "" && Temp1 != 0)
			{
				Application.DoEvents();
				Thread.Sleep(100);
				Temp1--;
			}
			if (Temp1 == 0)
			{
				return CommunicationStatus.ErrorState;
			}
			// device and My330 refer to the same object since the assignment above, so this parse
			// updates My330 directly.
			if (!SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_RS485_Port, device))
			{
				MessageBox.Show(device.ErrorInformation);
				FormCommunication.AnswerFrom_RS485_Port = "";
				return CommunicationStatus.ErrorState;
			}
			My330.LoopVoltage = device.LoopVoltage;
			My330.DeviceTemperature = device.DeviceTemperature;
			My330.UnLockStatus = device.UnLockStatus;
			return CommunicationStatus.Done;
		}

		/// <summary>
		/// Runs the whole write synchronously and returns Done or ErrorState; it never returns
		/// Wait. The order is: read and verify the device, unlock if needed, write the user
		/// configuration, then write the identity. Each step stops the sequence on a timeout or a
		/// rejected answer.
		/// </summary>
		public override CommunicationStatus InitWriteToTransmitter()
		{
            Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
			CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US");
			DateTime now = DateTime.Now;
			ConfigDate = now.ToString("yyyyMMdd");
			My330.ConfigDate = ConfigDate;
			// FilterLevel, possibly edited in the UI, is pushed into the image before the write
			// command is built from it.
			My330.MainFilter = (byte)FilterLevel;
			FormCommunication.AnswerFrom_9600_Port = "";
			string command = "";
			int timeout;
			string errorInformation = "";
			string successful = "";
			string Password = "";
			// The unlock state is captured from the last read. The fresh read below goes into a
			// separate instance, so My330 keeps the user's edits.
			byte unlockStatus = My330.UnLockStatus;
            SC1504 device = new SC1504();
			FormCommunication.AnswerFrom_9600_Port = "";
			FormCommunication.AnswerFrom_RS485_Port = "";
			command = My330.BuildReadDeviceCommand_41("00", "00", useFixedAddress: true);
			FormCommunication.Default.OpenAndSendTo_485_Comport(command);
			timeout = 20;
			while (FormCommunication.AnswerFrom_RS485_Port == "" && timeout != 0)
			{
				Application.DoEvents();
				Thread.Sleep(100);
				timeout--;
			}
			if (timeout == 0)
			{
				return CommunicationStatus.ErrorState;
			}
			errorInformation = "";
			successful = "";
			if (!My330.CheckAnswer(FormCommunication.AnswerFrom_RS485_Port, ref errorInformation, ref successful))
			{
				MessageBox.Show(errorInformation);
				return CommunicationStatus.ErrorState;
			}
			if (!SC1504.UpDateFromReadUserCommand_41_1601(FormCommunication.AnswerFrom_RS485_Port, device))
			{
				MessageBox.Show(device.ErrorInformation);
				FormCommunication.AnswerFrom_RS485_Port = "";
				return CommunicationStatus.ErrorState;
			}
			// A sensor-locked device whose product ID differs from the image is refused. The
			// result is Done, not an error, and nothing is written.
			if (device.FeatureSensorLock == 1 && My330.ProductID != device.ProductID)
			{
				MessageBox.Show(My.Resources.Resources.TransmitterLocked);
				return CommunicationStatus.Done;
			}
			// Unlock states 1 and 2 need a password. My330.Password is used unless it equals
			// Module1.Password or is the masked "********"; in either of those cases
			// Module1.Password is used. Success remembers that password, and failure clears it.
			if (unlockStatus == 1 || unlockStatus == 2)
			{
				if (My330.Password != Module1.Password)
				{
					if (My330.Password != "********")
					{
						Password = My330.Password;
					}
					else
					{
						Password = Module1.Password;
					}
				}
				else
				{
					Password = Module1.Password;
				}
				command = My330.BuildWriteUnLockCommand_08("00", Password, useFixedAddress: true);
				FormCommunication.AnswerFrom_RS485_Port = "";
				FormCommunication.Default.OpenAndSendTo_485_Comport(command);
				timeout = 20;
				while (FormCommunication.AnswerFrom_RS485_Port == "" && timeout != 0)
				{
					Application.DoEvents();
					Thread.Sleep(100);
					timeout--;
				}
				if (timeout == 0)
				{
					return CommunicationStatus.ErrorState;
				}
				errorInformation = "";
				successful = "";
				if (!My330.CheckAnswer(FormCommunication.AnswerFrom_RS485_Port, ref errorInformation, ref successful))
				{
					MessageBox.Show(errorInformation);
					Module1.Password = "";
					return CommunicationStatus.ErrorState;
				}
				Module1.Password = Password;
			}
			FormCommunication.AnswerFrom_9600_Port = "";
			FormCommunication.AnswerFrom_RS485_Port = "";
			command = "";
			// The builder fills the command by ref and returns false when the configuration cannot
			// be encoded. That aborts the write with ErrorState.
			if (My330.BuilWriteUserConfig_1601(ref command, useFixedAddress: true))
			{
				FormCommunication.Default.OpenAndSendTo_485_Comport(command);
				timeout = 20;
				while (FormCommunication.AnswerFrom_RS485_Port == "" && timeout != 0)
				{
					Application.DoEvents();
					Thread.Sleep(100);
					timeout--;
				}
				if (timeout == 0)
				{
					return CommunicationStatus.ErrorState;
				}
				errorInformation = "";
				successful = "";
				if (!My330.CheckAnswer(FormCommunication.AnswerFrom_RS485_Port, ref errorInformation, ref successful))
				{
					MessageBox.Show(errorInformation);
					return CommunicationStatus.ErrorState;
				}
			}
			else
			{
				return CommunicationStatus.ErrorState;
			}
			FormCommunication.AnswerFrom_9600_Port = "";
			FormCommunication.AnswerFrom_RS485_Port = "";
			command = "";
			// The identity write is sent only after the configuration write is confirmed.
			if (My330.BuildNewWriteIdentity(ref command, useFixedAddress: true))
			{
				FormCommunication.Default.OpenAndSendTo_485_Comport(command);
			}
			else
			{
				return CommunicationStatus.ErrorState;
			}
			timeout = 20;
			while (FormCommunication.AnswerFrom_RS485_Port == "" && timeout != 0)
			{
				Application.DoEvents();
				Thread.Sleep(100);
				timeout--;
			}
			if (timeout == 0)
			{
				return CommunicationStatus.ErrorState;
			}
			errorInformation = "";
			successful = "";
			if (!My330.CheckAnswer(FormCommunication.AnswerFrom_RS485_Port, ref errorInformation, ref successful))
			{
				MessageBox.Show(errorInformation);
				return CommunicationStatus.ErrorState;
			}
			// The success message is shown only for the distribute code "F000". Other codes finish
			// silently with Done.
			if (My330.Private_label_distribute_code == "F000")
			{
				MessageBox.Show(My.Resources.Resources.TransmitterUpdatedCorrectly);
			}
			return CommunicationStatus.Done;
		}

		/// <summary>
		/// Triggers the identity read through the 202 control form's button handler. It then maps
		/// Module202.ComStatus202 to Done, ErrorState or Wait.
		/// </summary>
		public override CommunicationStatus InitReadMoreFromTransmitter()
		{
            Module202.CommunicationStatusDef communicationStatusDef = Module202.CommunicationStatusDef.ComInit;
            Form202Control.Default.ButtonReadID_Click(null, null);
			communicationStatusDef = Module202.ComStatus202;
            if (communicationStatusDef == Module202.CommunicationStatusDef.ComReady)
			{
				return CommunicationStatus.Done;
			}
            if (communicationStatusDef == Module202.CommunicationStatusDef.ComError)
			{
				return CommunicationStatus.ErrorState;
			}
			return CommunicationStatus.Wait;
		}

		/// <summary>
		/// Polled until Module202 reports ready. Only then are the factory identity fields copied
		/// from Module202.ReadDevice202Factory.
		/// </summary>
		public override CommunicationStatus TryReadMoreFromTransmitter()
		{
			new System.Globalization.CultureInfo("en-US");
            Module202.CommunicationStatusDef communicationStatusDef = Module202.CommunicationStatusDef.ComInit;
			communicationStatusDef = Module202.ComStatus202;
            if (communicationStatusDef == Module202.CommunicationStatusDef.ComReady)
			{
                ProductId = Module202.ReadDevice202Factory.Id;
                HW = Module202.ReadDevice202Factory.HWVersion;
                SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
                VoNumber = Module202.ReadDevice202Factory.VoNumber;
                SoftwareVer = Module202.ReadDevice202Factory.FirmWare;
				return CommunicationStatus.Done;
			}
            if (communicationStatusDef == Module202.CommunicationStatusDef.ComError)
			{
				return CommunicationStatus.ErrorState;
			}
			return CommunicationStatus.Wait;
		}

		/// <summary>
		/// The write has already finished inside InitWriteToTransmitter, so this always returns
		/// Done.
		/// </summary>
		public override CommunicationStatus TryWaitForWriteComplete()
		{
			return CommunicationStatus.Done;
		}

		/// <summary>
		/// Draws one protocol page. A label column sits at the left margin and a bold value column
		/// sits 400 units right, both starting 50 below the title. A nine-row calibration table
		/// follows, then date and signature lines. The label and value strings must have matching
		/// line counts so each value lands beside its label.
		/// </summary>
		protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
		{
			System.Drawing.Font titleFont = new System.Drawing.Font("Arial", 20f, System.Drawing.FontStyle.Bold);
			System.Drawing.Font textFont = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Regular);
			System.Drawing.Font boldFont = new System.Drawing.Font(textFont, System.Drawing.FontStyle.Bold);
			string pageText = "";
			System.Drawing.StringFormat centerFormat = new System.Drawing.StringFormat();
			System.Drawing.StringFormat rightFormat = new System.Drawing.StringFormat();
			float left = e.MarginBounds.Left;
			float top = e.MarginBounds.Top;
			centerFormat.Alignment = System.Drawing.StringAlignment.Center;
			rightFormat.Alignment = System.Drawing.StringAlignment.Far;
			e.Graphics.DrawString(My.Resources.Resources.Protocol, titleFont, System.Drawing.Brushes.Black, e.MarginBounds, centerFormat);
			pageText = My.Resources.Resources.Transmitter + "\n" + My.Resources.Resources.Tag + "\n" + My.Resources.Resources.Sensors + "\n" + My.Resources.Resources.LowerRangeValue + "\n" + My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" + My.Resources.Resources.UpperRangeValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n" + My.Resources.Resources.SensorBreak + "\n" + My.Resources.Resources.SensorShort + "\n" + My.Resources.Resources.SerialNumber + "\n" + My.Resources.Resources.Signature + "\n";
			string headerText = My.Resources.Resources.Transmitter + "\n" + My.Resources.Resources.Tag + "\n" + My.Resources.Resources.Description + "\n" + My.Resources.Resources.Message + "\n" + My.Resources.Resources.Sensors + "\n" + My.Resources.Resources.LowerRangeValue + "\n" + My.Resources.Resources.UpperRangeValue + "\n" + My.Resources.Resources.Connection + "\n";
			// The extra label lines added here correspond to the value lines added by the second
			// connection switch. For TwoWire and Tc both columns gain the same rows.
			switch (My330.MyCompleteSensor.Connection)
			{
			case ConnectionType.TwoWire:
				headerText = headerText + My.Resources.Resources.WireResistance + "\n";
				break;
			case ConnectionType.Tc:
				headerText = headerText + My.Resources.Resources.ColdJunctionTemperature + "\n";
				break;
			case ConnectionType.Pot:
			case ConnectionType.Vcc:
			case ConnectionType.ThreeWire:
			case ConnectionType.ForuWire:
				break;
			default:
				headerText += "N/A\n";
				break;
			}
			string correctionText = My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n";
			string statusText = My.Resources.Resources.SensorBreak + "\n" + My.Resources.Resources.SensorShort + "\n" + My.Resources.Resources.SerialNumber + "\n" + My.Resources.Resources.ConfigurationCounter + "\n" + My.Resources.Resources.OperationalHours + "\n" + My.Resources.Resources.Signature + "\n" + My.Resources.Resources.DateString + "\n";
			// The correction block is printed only when the switch is exactly 1.
			if (My330.SensorCorrectionSwitch == 1)
			{
				pageText = headerText + statusText + "\n" + correctionText;
			}
			else
			{
				pageText = headerText + statusText;
			}
			e.Graphics.DrawString(pageText, textFont, System.Drawing.Brushes.Black, left, top + 50f);
			MineTra.TemperatureUnit convertTemperatureUnit = new MineTra.TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
			// Device values are in thousandths of a kelvin, so 293150 becomes 293.15 K. Each is
			// then read in the user's configured unit through the indexer.
			AbsoluteTemperature spanLow = new AbsoluteTemperature(((decimal)My330.SpanLo) / 1000m, MineTra.TemperatureUnit.K);
			AbsoluteTemperature correctionLoReference = new AbsoluteTemperature(((decimal)My330.SensorCorrectionLoReferenceValue) / 1000m, MineTra.TemperatureUnit.K);
			AbsoluteTemperature correctionLoMeasured = new AbsoluteTemperature(((decimal)My330.SensorCorrectionLoMeasuredValue) / 1000m, MineTra.TemperatureUnit.K);
			AbsoluteTemperature spanHigh = new AbsoluteTemperature(((decimal)My330.SpanHi) / 1000m, MineTra.TemperatureUnit.K);
			AbsoluteTemperature correctionHiReference = new AbsoluteTemperature(((decimal)My330.SensorCorrectionHiReferenceValue) / 1000m, MineTra.TemperatureUnit.K);
			AbsoluteTemperature correctionHiMeasured = new AbsoluteTemperature(((decimal)My330.SensorCorrectionHiMeasuredValue) / 1000m, MineTra.TemperatureUnit.K);
			PhysicalQuantity physicalQuantity = new PhysicalQuantity(RangeLower, My330.MyCompleteSensor.PhysicallyName);
			string unitText = MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
			double lowerValue = 0.0;
			double upperValue = 0.0;
			double loReferenceValue = 0.0;
			double loMeasuredValue = 0.0;
			double hiReferenceValue = 0.0;
			double hiMeasuredValue = 0.0;
			// Below 200 the sensor description decides: temperature values are converted and
			// rounded, spans to 0 decimals and corrections to 2. Other sensors print RangeLower
			// and RangeUpper unscaled, with the unit from PhysicalQuantity. From 200 up, the
			// custom table's IsTemperature decides instead. Exactly 200 lands here, although a
			// read only fetches a table above 200.
			if (My330.SensorType < 200)
			{
				if (My330.MyCompleteSensor.Temperature)
				{
					lowerValue = (double)Math.Round(spanLow[convertTemperatureUnit], 0);
					upperValue = (double)Math.Round(spanHigh[convertTemperatureUnit], 0);
					loReferenceValue = (double)Math.Round(correctionLoReference[convertTemperatureUnit], 2);
					loMeasuredValue = (double)Math.Round(correctionLoMeasured[convertTemperatureUnit], 2);
					hiReferenceValue = (double)Math.Round(correctionHiReference[convertTemperatureUnit], 2);
					hiMeasuredValue = (double)Math.Round(correctionHiMeasured[convertTemperatureUnit], 2);
				}
				else
				{
					lowerValue = (double)RangeLower;
					upperValue = (double)RangeUpper;
					unitText = physicalQuantity.Unit.ToString();
				}
			}
			else if (My330.MainCustomTabel.IsTemperature)
			{
				lowerValue = (double)Math.Round(spanLow[convertTemperatureUnit], 0);
				upperValue = (double)Math.Round(spanHigh[convertTemperatureUnit], 0);
				loReferenceValue = (double)Math.Round(correctionLoReference[convertTemperatureUnit], 2);
				loMeasuredValue = (double)Math.Round(correctionLoMeasured[convertTemperatureUnit], 2);
				hiReferenceValue = (double)Math.Round(correctionHiReference[convertTemperatureUnit], 2);
				hiMeasuredValue = (double)Math.Round(correctionHiMeasured[convertTemperatureUnit], 2);
			}
			else
			{
				lowerValue = (double)RangeLower;
				upperValue = (double)RangeUpper;
				unitText = My330.MyCompleteTabel.UnitName;
			}
			// The printed wording uses a threshold of 21000, so 20500 prints DownScale. A switch
			// value other than 1 prints the off text.
			string sensorBreakText = "";
			if (My330.SensorBreakSwitch == 1)
			{
				if (My330.SensorBreakValue < 21000)
				{
					sensorBreakText = My.Resources.Resources.DownScale;
				}
				else
				{
					sensorBreakText = My.Resources.Resources.UpScale;
				}
			}
			else
			{
				sensorBreakText = My.Resources.Resources.SetToOff;
			}
			string sensorShortText = "";
			if (My330.SensorSCSwitch == 1)
			{
				if (My330.SensorSCValue < 21000)
				{
					sensorShortText = My.Resources.Resources.DownScale;
				}
				else
				{
					sensorShortText = My.Resources.Resources.UpScale;
				}
			}
			else
			{
				sensorShortText = My.Resources.Resources.SetToOff;
			}
			string transmitterName = Module1.transmitterName;
			string completeName = My330.MyCompleteSensor.CompleteName;
			pageText = transmitterName + "\n" + Tag + "\n" + completeName + "\n" + Convert.ToString(lowerValue) + " " + unitText + "\n" + Convert.ToString(correctionLoReference) + " " + unitText + "\n" + Convert.ToString(correctionLoMeasured) + " " + unitText + "\n" + Convert.ToString(ErrorCorrectionLower) + " " + unitText + "\n" + Convert.ToString(upperValue) + " " + unitText + "\n" + Convert.ToString(ErrorCorrectionUpper) + " " + unitText + "\n" + sensorBreakText + "\n" + sensorShortText + "\n" + SerialNumber + "\n" + UserSign + "\n\n\n";
			headerText = transmitterName + "\n" + My330.Tag + "\n" + My330.Descriptor + "\n" + My330.Message + "\n" + My330.MyCompleteSensor.ComboBoxName + "\n" + Convert.ToString(lowerValue) + " " + unitText + "\n" + Convert.ToString(upperValue) + " " + unitText + "\n";
			// Loop resistance is stored in milliohms, so 12500 prints as 12.5 Ω.
			decimal wireResistance = (decimal)My330.RTD_2wireLoopResistance / 1000m;
			switch (My330.MyCompleteSensor.Connection)
			{
			case ConnectionType.TwoWire:
				headerText = headerText + My.Resources.Resources.TwoWire + "\n" + wireResistance.ToString() + " Ω\n";
				break;
			case ConnectionType.ThreeWire:
				headerText = headerText + My.Resources.Resources.ThreeWire + "\n";
				break;
			case ConnectionType.ForuWire:
				headerText = headerText + My.Resources.Resources.FourWire + "\n";
				break;
			case ConnectionType.Tc:
			{
				headerText = headerText + My.Resources.Resources.TwoWire + "\n";
				string cjcText = "";
				// CJC mode 1 is internal, 2 is external and 3 is fixed. For mode 3 the fixed
				// value, in thousandths of a kelvin, is printed in the user's unit with up to two
				// decimals. Any other mode prints N/A.
				switch (My330.CJCSelectType)
				{
				case 1:
					cjcText = My.Resources.Resources.CJCInternal;
					break;
				case 2:
					cjcText = My.Resources.Resources.CJCExternal;
					break;
				case 3:
				{
					cjcText = My.Resources.Resources.CJCFixed + " ";
					MineTra.TemperatureUnit tu = new MineTra.TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
					string cjcValue = new AbsoluteTemperature(((decimal)My330.CJCFixedValue) / 1000m, MineTra.TemperatureUnit.K).ToString("0.##", tu);
					MineTra.TemperatureUnit temperatureUnit = tu;
					cjcText = cjcText + cjcValue + " " + temperatureUnit.ToString();
					break;
				}
				default:
					cjcText = "N/A";
					break;
				}
				headerText = headerText + cjcText + "\n";
				break;
			}
			case ConnectionType.Pot:
				headerText += "Potentiometer \n";
				break;
			case ConnectionType.Vcc:
				headerText += "Volt \n";
				break;
			default:
				headerText += "N/A\n";
				break;
			}
			correctionText = Convert.ToString(loReferenceValue) + " " + unitText + "\n" + Convert.ToString(loMeasuredValue) + " " + unitText + "\n" + Convert.ToString(hiReferenceValue) + " " + unitText + "\n" + Convert.ToString(hiMeasuredValue) + " " + unitText + "\n";
			statusText = sensorBreakText + "\n" + sensorShortText + "\n" + My330.SNBatch + "\n" + My330.ConfigurationCounter + "\n" + My330.RuntimeCounter + "\n" + My330.ConfigUserSign + "\n" + My330.ConfigDate + "\n";
			if (My330.SensorCorrectionSwitch == 1)
			{
				pageText = headerText + statusText + "\n" + correctionText;
			}
			else
			{
				pageText = headerText + statusText;
			}
			e.Graphics.DrawString(pageText, boldFont, System.Drawing.Brushes.Black, left + 400f, top + 50f);
			// The table starts lower when the correction block adds four more text lines above it.
			int tableTop = 400;
			if (My330.SensorCorrectionSwitch == 1)
			{
				tableTop = 450;
			}
			e.Graphics.DrawString("_______________________________________________________________________", textFont, System.Drawing.Brushes.Black, left, top + (float)tableTop);
			e.Graphics.DrawString(My.Resources.Resources.Input + " (" + unitText + ")", textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left, top + (float)tableTop + 25f, 100f, 200f), rightFormat);
			// The input column has nine rows at eighths of the span. Whole-number steps use
			// "0.##", others "0.00". A span of 0 to 160 gives steps of 20, printed 0, 20 … 160. A
			// span of 0 to 100 gives 12.5 per step, printed 0.00, 12.50 … 100.00.
			decimal span = (decimal)(upperValue - lowerValue);
			string format = "";
			if (decimal.Truncate(span / 8m) == span / 8m)
			{
				format = "0.##";
			}
			else
			{
				format = "0.00";
			}
			for (int i = 0; i <= 8; i++)
			{
				decimal inputValue = (decimal)lowerValue + span * (decimal)i / 8m;
				pageText = inputValue.ToString(format, convertTemperatureUnit);
				e.Graphics.DrawString(pageText, textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left, top + (float)tableTop + 85f + (float)(i * 30), 100f, 200f), rightFormat);
			}
			e.Graphics.DrawString(My.Resources.Resources.TheoreticalOut + " (mA)", textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left + 150f, top + (float)tableTop + 25f, 110f, 200f), rightFormat);
			// The theoretical output runs from 4 to 20 mA in steps of 2 mA, one row per input row.
			span = 16m;
			for (int j = 0; j <= 8; j++)
			{
				pageText = (4m + span * (decimal)j / 8m).ToString("0.##");
				e.Graphics.DrawString(pageText, textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left + 120f, top + (float)tableTop + 85f + (float)(j * 30), 100f, 200f), rightFormat);
			}
			e.Graphics.DrawString(My.Resources.Resources.MeasuredOut + " (mA)", textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left + 300f, top + (float)tableTop + 25f, 110f, 200f), rightFormat);
			// The measured and difference columns are blank lines, one per row, to be filled in by
			// hand.
			for (int k = 0; k <= 8; k++)
			{
				e.Graphics.DrawString("_________", textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left + 300f, top + (float)tableTop + 85f + (float)(k * 30), 100f, 200f), rightFormat);
			}
			e.Graphics.DrawString(My.Resources.Resources.Diff + " (%)", textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left + 450f, top + (float)tableTop + 25f, 100f, 200f), rightFormat);
			for (int l = 0; l <= 8; l++)
			{
				e.Graphics.DrawString("_________", textFont, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(left + 450f, top + (float)tableTop + 85f + (float)(l * 30), 100f, 200f), rightFormat);
			}
			// The printed date is the print time in the current culture's default format, not the
			// stored ConfigDate.
			DateTime now = DateTime.Now;
			pageText = My.Resources.Resources.DateString + "\n\n" + My.Resources.Resources.Signature;
			e.Graphics.DrawString(pageText, textFont, System.Drawing.Brushes.Black, left, top + (float)tableTop + 475f);
			pageText = now.ToString() + "\n\n_________________________________";
			e.Graphics.DrawString(pageText, boldFont, System.Drawing.Brushes.Black, left + 300f, top + (float)tableTop + 475f);
		}
}

}
