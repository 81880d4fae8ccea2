/*
 * Holds one transmitter's configuration, reads it from and writes it to the device through
 * FormCommunication, and prints a protocol page for it. The SC1504 object in My300 builds every
 * command and holds the device values. The public fields are a display copy of those values:
 * ranges are divided by 1000, and the break and short switches are mapped to ErrorIndication.
 * Every exchange clears the shared FormCommunication.AnswerFrom_9600_Port, sends a built command,
 * and waits for that field to be filled. Reading is split in two: InitReadFromTransmitter sends
 * the request, and TryReadFromTransmitter returns Wait until the reply arrives, then parses it,
 * reads any custom table in chunks of up to 25 rows, and reads the device status.
 * InitWriteToTransmitter runs the whole write sequence, from unlock to identity, in one blocking
 * call, and OnPrintProtocolPage draws the page from My300.
 */
namespace MineTra
{
	using MineTra._330;
	using System;
	using System.Data;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Globalization;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;
	using MineTra.Properties;

	/// <summary>
	/// The public fields are what forms show and edit. Commands and the printed page take their
	/// values from My300, so a field change reaches the device only where code copies it into
	/// My300, as InitWriteToTransmitter does for ConfigDate and FilterLevel.
	/// </summary>
	[Serializable]
	public class Transmitter_310 : TransmitterBase
	{
		// Fields
		public decimal RangeLower;
		public decimal RangeUpper;
		/// <summary>
		/// Mirrors of the device break and short switch codes. Only code 1 maps to DownScale; every
		/// other code maps to UpScale.
		/// </summary>
		public ErrorIndication SensorBreak;
		public ErrorIndication SensorShort;
		/// <summary>
		/// True when the device correction switch is non-zero. After a read, the bounds are the
		/// measured correction values divided by 1000.
		/// </summary>
		public bool ErrorCorrectionSwitch;
		public decimal ErrorCorrectionLower;
		public decimal ErrorCorrectionUpper;
		public string Tag;
		public string UserSign;
		public string ConfigDate;
		public int FilterLevel;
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
		public byte SensorNumber;
		/// <summary>
		/// This field is built with 13 when the object is created. TryReadFromTransmitter replaces
		/// My300.MyCompleteSensor, not this field, so the two can differ.
		/// </summary>
		public _330.Sensor MyCompleteSensor = new _330.Sensor(13);
		public string ComboBoxTransmitterName;
		public string ComboBoxTransmitterConnection;
		/// <summary>
		/// False from the defaults. It becomes true only after a read reply has parsed without
		/// error.
		/// </summary>
		public bool TransmitterConnected;
		/// <summary>
		/// A successful read replaces this with a freshly parsed instance. Any other code holding
		/// the previous object keeps the old values.
		/// </summary>
		public SC1504 My300 = new SC1504();

		// Methods
		public Transmitter_310(string name) : base(name)
		{
			// Fills the fields from a new SC1504, so a form has values to show before any device
			// is read.
			this.SetDefaultValues();
		}

		/// <summary>
		/// Copies ranges, sensor names, correction and filter settings from the default My300 into
		/// the fields. It also stamps today's date into both the field and My300, and marks the
		/// transmitter as not connected.
		/// </summary>
		private void SetDefaultValues()
		{
			this.RangeLower = (decimal) this.My300.SpanLoFloat;
			this.RangeUpper = (decimal) this.My300.SpanHiFloat;
			this.SensorNumber = this.My300.MyCompleteSensor.SensorNumber;
			this.ComboBoxTransmitterName = this.My300.MyCompleteSensor.ComboBoxName;
			this.ComboBoxTransmitterConnection = this.My300.MyCompleteSensor.ConnectionName;
			// Both switches are set to 2 just before each switch statement, so the case-2 branch
			// is the one taken and both fields become UpScale.
			this.My300.SensorBreakSwitch = 2;
			switch (this.My300.SensorBreakSwitch)
			{
				case 0:
					this.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
					break;

				case 1:
					this.SensorBreak = Transmitter_310.ErrorIndication.DownScale;
					break;

				case 2:
					this.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
					break;

				default:
					this.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
					break;
			}
			this.My300.SensorSCSwitch = 2;
			switch (this.My300.SensorSCSwitch)
			{
				case 0:
					this.SensorShort = Transmitter_310.ErrorIndication.UpScale;
					break;

				case 1:
					this.SensorShort = Transmitter_310.ErrorIndication.DownScale;
					break;

				case 2:
					this.SensorShort = Transmitter_310.ErrorIndication.UpScale;
					break;

				default:
					this.SensorShort = Transmitter_310.ErrorIndication.UpScale;
					break;
			}
			// Here the measured correction values are copied unscaled. TryReadFromTransmitter
			// divides the same values by 1000.
			if (this.My300.SensorCorrectionSwitch != 0)
			{
				this.ErrorCorrectionSwitch = true;
				this.ErrorCorrectionLower = (decimal) this.My300.SensorCorrectionLoMeasuredValue;
				this.ErrorCorrectionUpper = (decimal) this.My300.SensorCorrectionHiMeasuredValue;
			}
			else
			{
				this.ErrorCorrectionSwitch = false;
				this.ErrorCorrectionLower = 0M;
				this.ErrorCorrectionUpper = 0M;
			}
			this.FilterLevel = this.My300.MainFilter;
			// The date is stored as eight digits, year then month then day, in both places, so a
			// later write sends the same string the form shows.
			DateTime time = DateTime.Now;
			this.ConfigDate = time.ToString("yyyyMMdd");
			this.My300.ConfigDate = this.ConfigDate;
			this.TransmitterConnected = false;
		}

		/// <summary>
		/// First half of a read. It sends read command 41 and returns at once;
		/// TryReadFromTransmitter then polls for the reply.
		/// </summary>
		public override void InitReadFromTransmitter()
		{
			// Clearing the shared answer first lets TryReadFromTransmitter tell a new reply apart
			// from whatever the last exchange left there.
			FormCommunication.AnswerFrom_9600_Port = "";
			string text1 = this.My300.BuildReadDeviceCommand_41("00", "00", true);
			if (Module1.ReadHistory)
			{
				text1 = this.My300.BuildReadDeviceCommand_41("00", "00", true);
			}
			FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
		}

		/// <summary>
		/// Second half of a read, called after InitReadFromTransmitter. It returns Wait while no
		/// reply has arrived. Once the reply is there it parses it, copies the values into the
		/// fields, optionally reads the custom table, and then reads the device status. Each later
		/// exchange blocks for up to about two seconds, and any failure returns ErrorState.
		/// </summary>
		public override CommunicationStatus TryReadFromTransmitter()
		{
			CultureInfo info = new CultureInfo("en-US");
			if (FormCommunication.AnswerFrom_9600_Port == "")
			{
				return CommunicationStatus.Wait;
			}
			// The reply is parsed into a fresh object, so a bad reply leaves the current My300
			// unchanged. The new object is swapped in only after parsing succeeds.
			SC1504 sc = new SC1504();
			if (!SC1504.UpDateFromCommand_41_V2_530(FormCommunication.AnswerFrom_9600_Port, sc))
			{
				MessageBox.Show(sc.ErrorInformation);
				return CommunicationStatus.ErrorState;
			}
			this.My300 = sc;
			this.TransmitterConnected = true;
			// A version mismatch only shows a message. The read still goes on.
			if (this.My300.APIVersion != "01.02.00")
			{
				MessageBox.Show("Please update MineTra3(API=01.01.00) / The transmitter has a newer API interface " + this.My300.APIVersion);
			}
			// The sensor object is rebuilt from the type the device reports, so the combo box and
			// connection names match the device and not the defaults.
			this.SensorNumber = this.My300.SensorType;
			_330.Sensor sensor = new _330.Sensor(this.SensorNumber);
			this.My300.MyCompleteSensor = sensor;
			this.ComboBoxTransmitterName = this.My300.MyCompleteSensor.ComboBoxName;
			this.ComboBoxTransmitterConnection = this.My300.MyCompleteSensor.ConnectionName;
			// The device span is divided by 1000. For example, SpanLo -50000 becomes -50.
			this.RangeUpper = ((decimal) this.My300.SpanHi) / new decimal( 1000);
			this.RangeLower = ((decimal) this.My300.SpanLo) / new decimal( 1000);
			this.Tag = this.My300.Tag;
			this.UserSign = this.My300.ConfigUserSign;
			this.ConfigDate = this.My300.ConfigDate;
			this.FilterLevel = this.My300.MainFilter;
			this.Hour24Counter = (int) this.My300.RuntimeCounter;
			this.ProductId = this.My300.ProductID;
			this.HW = this.My300.HWVersion;
			this.SerialNumber = this.My300.SNBatch;
			this.VoNumber = this.My300.PONumber;
			this.SoftwareVer = this.My300.Firmware;
			if (this.My300.SensorCorrectionSwitch != 0)
			{
				this.ErrorCorrectionSwitch = true;
			}
			else
			{
				this.ErrorCorrectionSwitch = false;
			}
			// The correction values are divided as doubles and then cast to decimal, so 1234
			// becomes 1.234.
			this.ErrorCorrectionLower = (decimal)(this.My300.SensorCorrectionLoMeasuredValue / 1000d);
			this.ErrorCorrectionUpper = (decimal)(this.My300.SensorCorrectionHiMeasuredValue / 1000d);
			// The break and short codes are normalised. Code 1 stays DownScale with value 3550,
			// code 2 stays UpScale with 22000, and 0 or any unknown code is rewritten to 2 with
			// 22000. A later write therefore never sends code 0 from here.
			switch (this.My300.SensorBreakSwitch)
			{
				case 0:
					this.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
					this.My300.SensorBreakSwitch = 2;
					this.My300.SensorBreakValue = 22000;
					break;

				case 1:
					this.SensorBreak = Transmitter_310.ErrorIndication.DownScale;
					this.My300.SensorBreakValue = 3550;
					break;

				case 2:
					this.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
					this.My300.SensorBreakValue = 22000;
					break;

				default:
					this.SensorBreak = Transmitter_310.ErrorIndication.UpScale;
					this.My300.SensorBreakSwitch = 2;
					this.My300.SensorBreakValue = 22000;
					break;
			}
			switch (this.My300.SensorSCSwitch)
			{
				case 0:
					this.SensorShort = Transmitter_310.ErrorIndication.UpScale;
					this.My300.SensorSCSwitch = 2;
					this.My300.SensorSCValue = 22000;
					break;

				case 1:
					this.SensorShort = Transmitter_310.ErrorIndication.DownScale;
					this.My300.SensorSCValue = 3550;
					break;

				case 2:
					this.SensorShort = Transmitter_310.ErrorIndication.UpScale;
					this.My300.SensorSCValue = 22000;
					break;

				default:
					this.SensorShort = Transmitter_310.ErrorIndication.UpScale;
					this.My300.SensorSCSwitch = 2;
					this.My300.SensorSCValue = 22000;
					break;
			}
			// These strings and the counter num are reused by every exchange below. num counts
			// down the 100 ms waits.
			string sTransmitterStatus = "";
			string sDeviceStatus = "";
			string str3 = "";
			int num = 20;
			// Runs only when the device reports a custom table. Otherwise the method goes straight
			// to the status read.
			if (this.My300.CustomTableSwitch != 0)
			{
				byte num2 = 0;
				FormCommunication.AnswerFrom_9600_Port = "";
				str3 = "";
				if (this.My300.BuildHartReadInfo_50(ref str3, true))
				{
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(str3, false);
					num = 20;
					// Waits at most 20 × 100 ms, about two seconds. Application.DoEvents keeps the
					// UI message loop running while the method waits. If the counter reaches zero,
					// the wait timed out.
					while ((FormCommunication.AnswerFrom_9600_Port == "") && (num != 0))
					{
						Application.DoEvents();
						Thread.Sleep(100);
						num--;
					}
					if (num == 0)
					{
						return CommunicationStatus.ErrorState;
					}
					sTransmitterStatus = "";
					sDeviceStatus = "";
					// CheckAnswer fills the two status strings. On rejection they are shown joined
					// by a slash.
					if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
					{
						MessageBox.Show(sTransmitterStatus + " / " + sDeviceStatus);
						return CommunicationStatus.ErrorState;
					}
					string[] strArray = null;
					// Splits the reply into fields. In this info reply, field 2 is a decimal flag,
					// fields 3 to 6 are hex unit bytes, and field 7 is the hex row count.
					this.My300.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref strArray);
					// The table is read only when the flag field equals 1. Otherwise the read
					// carries on with the status request, and the table in My300 is left
					// unchanged.
					if (Convert.ToUInt16(strArray[2]) == 1)
					{
						this.My300.HartRawUnitClass = Convert.ToByte(strArray[3], 0x10);
						this.My300.HartRawUnitCode = Convert.ToByte(strArray[4], 0x10);
						this.My300.HartOutputUnitClass = Convert.ToByte(strArray[5], 0x10);
						this.My300.HartOutputUnitCode = Convert.ToByte(strArray[6], 0x10);
						num2 = Convert.ToByte(strArray[7], 0x10);
						// flag ends the loop once the last chunk is stored. flag2 stays true while
						// the first of two chunks is still pending.
						bool flag = false;
						bool flag2 = true;
						int num3 = 0;
						int num4 = 0;
						DataTable table = new DataTable();
						table.Clear();
						string columnName = "In";
						table.Columns.Add(columnName, typeof(string));
						columnName = "Out";
						table.Columns.Add(columnName, typeof(string));
						do
						{
							FormCommunication.AnswerFrom_9600_Port = "";
							str3 = "";
							CustomTabel customTabel = new CustomTabel();
							// At most 25 rows are fetched per request. With 40 rows, the first
							// pass asks for 25 from index 0 and the second for 15 from index 25.
							// With 10 rows, one pass asks for 10 from 0, and clearing flag2 makes
							// that pass the last.
							if (num2 > 0x19)
							{
								if (flag2)
								{
									num3 = 0x19;
									num4 = 0;
								}
								else
								{
									num3 = num2 - 0x19;
									num4 = 0x19;
								}
							}
							else
							{
								num3 = num2;
								num4 = 0;
								flag2 = false;
							}
							// Arguments are passed count first, then start index. The write
							// command below takes them in the opposite order.
							if (this.My300.BuildHartReadTabel_52(ref str3, true, ref customTabel, (byte) num3, (byte) num4))
							{
								FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(str3, false);
								num = 20;
								while ((FormCommunication.AnswerFrom_9600_Port == "") && (num != 0))
								{
									Application.DoEvents();
									Thread.Sleep(100);
									num--;
								}
								if (num == 0)
								{
									return CommunicationStatus.ErrorState;
								}
								sTransmitterStatus = "";
								sDeviceStatus = "";
								if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
								{
									MessageBox.Show(sTransmitterStatus + " / " + sDeviceStatus);
									return CommunicationStatus.ErrorState;
								}
								// A single two-element array is reused for every row.
								// DataRowCollection.Add builds a new row from its values, so
								// earlier rows are not overwritten.
								string[] strArray2 = new string[2];
								this.My300.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref strArray);
								// Field 3 of this table reply holds the hex pair count. The pairs
								// start at field 8 as consecutive In and Out values, so the index
								// advances by two per row.
								byte num5 = 8;
								Convert.ToByte(strArray[2], 0x10);
								byte num6 = Convert.ToByte(strArray[3], 0x10);
								for (byte i = 0; i < num6; i = (byte) (i + 1))
								{
									decimal num7 = (decimal) SC1504.MyStringToSingel(strArray[num5]);
									decimal num8 = (decimal) SC1504.MyStringToSingel(strArray[num5 + 1]);
									// When the raw unit code is 0x3a (58), the input value is
									// multiplied by 0x3e8 (1000) before it is stored. Output
									// values are never scaled.
									if (this.My300.HartRawUnitCode == 0x3a)
									{
										num7 *= new decimal( 0x3e8);
									}
									try
									{
										// Formats to at most four decimals, trimming trailing
										// zeros: 12.34567 becomes "12.3457" and 5.5 becomes "5.5".
										strArray2[0] = num7.ToString("0.####");
										strArray2[1] = num8.ToString("0.####");
									}
									catch (Exception)
									{
										MessageBox.Show("Error building table");
									}
									table.Rows.Add((object[]) strArray2);
									num5 = (byte) (num5 + 1);
									num5 = (byte) (num5 + 1);
								}
								// After the first of two chunks, this branch only clears flag2, so
								// the loop fetches the remaining rows into the same table.
								if (flag2)
								{
									flag2 = false;
								}
								else
								{
									// Only after the last chunk is the combined table stored. The
									// unit codes are taken again from fields 4 to 7 of the table
									// reply, which sit at different positions than in the info
									// reply.
									this.My300.MainCustomTabel.MyCustomTabel = table;
									this.My300.HartOutputUnitClass = Convert.ToByte(strArray[6], 0x10);
									this.My300.HartOutputUnitCode = Convert.ToByte(strArray[7], 0x10);
									this.My300.HartRawUnitClass = Convert.ToByte(strArray[4], 0x10);
									this.My300.HartRawUnitCode = Convert.ToByte(strArray[5], 0x10);
									this.My300.MainCustomTabel.UnitClass = this.My300.HartOutputUnitClass;
									this.My300.MainCustomTabel.UnitNumber = this.My300.HartOutputUnitCode;
									this.My300.MainCustomTabel.UnitRawClass = this.My300.HartRawUnitClass;
									this.My300.MainCustomTabel.UnitRawCode = this.My300.HartRawUnitCode;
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
			// Status read. It runs whether or not a table was read.
			FormCommunication.AnswerFrom_9600_Port = "";
			str3 = "";
			// BuildReadDeviceStatus signals failure by returning the text "false" instead of a
			// command.
			if ((str3 = this.My300.BuildReadDeviceStatus("00", true)) != "false")
			{
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(str3, false);
			}
			else
			{
				return CommunicationStatus.ErrorState;
			}
			num = 20;
			while ((FormCommunication.AnswerFrom_9600_Port == "") && (num != 0))
			{
				Application.DoEvents();
				Thread.Sleep(100);
				num--;
			}
			if (num == 0)
			{
				return CommunicationStatus.ErrorState;
			}
			// Parses into sc, the same object My300 has referred to since the command 41 reply was
			// accepted.
			if (!SC1504.UpDateFromReadGeneric_01(FormCommunication.AnswerFrom_9600_Port, sc))
			{
				MessageBox.Show(sc.ErrorInformation);
				return CommunicationStatus.ErrorState;
			}
			this.My300.LoopVoltage = sc.LoopVoltage;
			this.My300.DeviceTemperature = sc.DeviceTemperature;
			this.My300.UnLockStatus = sc.UnLockStatus;
			return CommunicationStatus.Done;
		}

		/// <summary>
		/// Runs the whole write as one blocking sequence. It unlocks when needed, writes the user
		/// configuration, rewrites and verifies the custom table when the switch is 1, and writes
		/// the identity last. Each step waits up to about two seconds for its reply, and the first
		/// failure returns ErrorState without sending the remaining steps.
		/// </summary>
		public override CommunicationStatus InitWriteToTransmitter()
		{
			// Resets the shared status used by the Form202Control exchanges before this write
			// starts.
			Module202.ComStatus202 = Module202.CommunicationStatusDef.ComInit;
			CultureInfo info = new CultureInfo("en-US");
			DateTime time = DateTime.Now;
			this.ConfigDate = time.ToString("yyyyMMdd");
			this.My300.ConfigDate = this.ConfigDate;
			// FilterLevel is sent as a byte, so the device only gets the low eight bits of the
			// field.
			this.My300.MainFilter = (byte)this.FilterLevel;
			FormCommunication.AnswerFrom_9600_Port = "";
			string text1 = "";
			string sTransmitterStatus = "";
			string sDeviceStatus = "";
			string str3 = "";
			// An unlock is sent only when the device reported unlock status 1 or 2. For other
			// values the write goes ahead without one.
			byte unLockStatus = this.My300.UnLockStatus;
			if ((unLockStatus == 1) || (unLockStatus == 2))
			{
				// The device record's password is used only if it differs from the stored one and
				// is not the eight-asterisk mask. Otherwise the stored Module1.Password is used.
				if (this.My300.Password != Module1.Password)
				{
					if (this.My300.Password != "********")
					{
						str3 = this.My300.Password;
					}
					else
					{
						str3 = Module1.Password;
					}
				}
				else
				{
					str3 = Module1.Password;
				}
				// An empty password is sent as a single space, so the unlock command never carries
				// an empty string.
				if (str3 == "")
				{
					str3 = " ";
				}
				text1 = this.My300.BuildWriteUnLockCommand_08("00", str3, true);
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
				int num = 20;
				while ((FormCommunication.AnswerFrom_9600_Port == "") && (num != 0))
				{
					Application.DoEvents();
					Thread.Sleep(100);
					num--;
				}
				if (num == 0)
				{
					return CommunicationStatus.ErrorState;
				}
				sTransmitterStatus = "";
				sDeviceStatus = "";
				if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
				{
					// A rejected unlock clears Module1.Password, so the next write falls back to
					// the password held in My300.
					MessageBox.Show(sTransmitterStatus);
					Module1.Password = "";
					return CommunicationStatus.ErrorState;
				}
				// The password that worked is kept in Module1.Password for later writes.
				Module1.Password = str3;
			}
			FormCommunication.AnswerFrom_9600_Port = "";
			text1 = "";
			// If the user configuration command cannot be built, the write stops before any table
			// or identity command is sent.
			if (this.My300.BuilWriteUserConfig_330_G2(ref text1, true))
			{
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
				int num2 = 20;
				while ((FormCommunication.AnswerFrom_9600_Port == "") && (num2 != 0))
				{
					Application.DoEvents();
					Thread.Sleep(100);
					num2--;
				}
				if (num2 == 0)
				{
					return CommunicationStatus.ErrorState;
				}
				sTransmitterStatus = "";
				sDeviceStatus = "";
				if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
				{
					MessageBox.Show(sTransmitterStatus);
					return CommunicationStatus.ErrorState;
				}
			}
			else
			{
				return CommunicationStatus.ErrorState;
			}
			// A table is written only when the switch is exactly 1. A read, by contrast, fetches
			// one for any non-zero value.
			if (this.My300.CustomTableSwitch == 1)
			{
				FormCommunication.AnswerFrom_9600_Port = "";
				text1 = "";
				// The device table is cleared first, so the chunks written below replace it rather
				// than merge with it.
				if (this.My300.BuildHartClearTabel_54(ref text1, true))
				{
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
					int num3 = 20;
					while ((FormCommunication.AnswerFrom_9600_Port == "") && (num3 != 0))
					{
						Application.DoEvents();
						Thread.Sleep(100);
						num3--;
					}
					if (num3 == 0)
					{
						return CommunicationStatus.ErrorState;
					}
					sTransmitterStatus = "";
					sDeviceStatus = "";
					if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
					{
						MessageBox.Show(sTransmitterStatus + " / " + sDeviceStatus);
						return CommunicationStatus.ErrorState;
					}
					string[] strArray = null;
					this.My300.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref strArray);
					try
					{
						Convert.ToUInt16(strArray[3], 0x10);
					}
					catch (Exception)
					{
					}
				}
				bool flag = false;
				bool flag2 = false;
				FormCommunication.AnswerFrom_9600_Port = "";
				text1 = "";
				// The first chunk holds at most 25 rows starting at index 0. The row count is cast
				// to a byte before that cap is applied.
				byte num6 = (byte) this.My300.MainCustomTabel.MyCustomTabel.Rows.Count;
				byte startIndex = 0;
				if (num6 > 0x19)
				{
					num6 = 0x19;
				}
				do
				{
					FormCommunication.AnswerFrom_9600_Port = "";
					text1 = "";
					// Arguments are passed start index first, then count, which is the reverse of
					// BuildHartReadTabel_52. If the build fails, nothing is sent, but the chunk
					// logic below still advances.
					if (this.My300.BuildHartWriteTabel_53(ref text1, true, this.My300, startIndex, num6))
					{
						FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
						int num7 = 20;
						while ((FormCommunication.AnswerFrom_9600_Port == "") && (num7 != 0))
						{
							Application.DoEvents();
							Thread.Sleep(100);
							num7--;
						}
						if (num7 == 0)
						{
							return CommunicationStatus.ErrorState;
						}
						sTransmitterStatus = "";
						sDeviceStatus = "";
						if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
						{
							MessageBox.Show("Error in table " + sTransmitterStatus + " / DeviceStatus = " + sDeviceStatus);
							return CommunicationStatus.ErrorState;
						}
						string[] strArray2 = null;
						this.My300.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref strArray2);
					}
					// The next chunk is worked out from the full row count. With 40 rows, the
					// second pass writes 15 rows from index 25, and the pass after that sets flag.
					// With 25 rows or fewer, the first pass ends the loop. The loop makes at most
					// two write passes.
					num6 = (byte) this.My300.MainCustomTabel.MyCustomTabel.Rows.Count;
					if (num6 > 0x19)
					{
						num6 = (byte)(num6 - 25);
						startIndex = 0x19;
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
				}
				while (!flag);
				FormCommunication.AnswerFrom_9600_Port = "";
				text1 = "";
				// Re-reads the table info to confirm the device accepted the table. Field 9 must
				// parse as decimal 1, and a parse failure also counts as an error.
				if (this.My300.BuildHartReadInfo_50(ref text1, true))
				{
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
					int num8 = 20;
					while ((FormCommunication.AnswerFrom_9600_Port == "") && (num8 != 0))
					{
						Application.DoEvents();
						Thread.Sleep(100);
						num8--;
					}
					if (num8 == 0)
					{
						return CommunicationStatus.ErrorState;
					}
					sTransmitterStatus = "";
					sDeviceStatus = "";
					if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
					{
						MessageBox.Show(sTransmitterStatus + " / " + sDeviceStatus);
						return CommunicationStatus.ErrorState;
					}
					string[] strArray3 = null;
					this.My300.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref strArray3);
					try
					{
						if (Convert.ToUInt16(strArray3[9]) != 1)
						{
							MessageBox.Show("Table not Ok / " + sDeviceStatus);
							return CommunicationStatus.ErrorState;
						}
					}
					catch (Exception)
					{
						return CommunicationStatus.ErrorState;
					}
				}
				FormCommunication.AnswerFrom_9600_Port = "";
				text1 = "";
				num6 = (byte) this.My300.MainCustomTabel.MyCustomTabel.Rows.Count;
				// Writes the total row count. The reply's field 2 must equal 1 for the table to
				// count as accepted.
				if (this.My300.BuildHartWriteInfo_51(ref text1, num6, true))
				{
					FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
					int num9 = 20;
					while ((FormCommunication.AnswerFrom_9600_Port == "") && (num9 != 0))
					{
						Application.DoEvents();
						Thread.Sleep(100);
						num9--;
					}
					if (num9 == 0)
					{
						return CommunicationStatus.ErrorState;
					}
					sTransmitterStatus = "";
					sDeviceStatus = "";
					if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
					{
						MessageBox.Show(sTransmitterStatus + " / " + sDeviceStatus);
						return CommunicationStatus.ErrorState;
					}
					string[] strArray4 = null;
					this.My300.CheckHartAnswerWithResponse(FormCommunication.AnswerFrom_9600_Port, ref strArray4);
					try
					{
						if (Convert.ToUInt16(strArray4[2]) != 1)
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
			text1 = "";
			// The identity write comes last. Its accepted reply is what makes the method return
			// Done.
			if (this.My300.BuildNewWriteIdentity(ref text1, true))
			{
				FormCommunication.Default.OpenAndSendTo_RS232_9600Comport(text1, false);
			}
			else
			{
				return CommunicationStatus.ErrorState;
			}
			int num10 = 20;
			while ((FormCommunication.AnswerFrom_9600_Port == "") && (num10 != 0))
			{
				Application.DoEvents();
				Thread.Sleep(100);
				num10--;
			}
			if (num10 == 0)
			{
				return CommunicationStatus.ErrorState;
			}
			sTransmitterStatus = "";
			sDeviceStatus = "";
			if (!this.My300.CheckAnswer(FormCommunication.AnswerFrom_9600_Port, ref sTransmitterStatus, ref sDeviceStatus))
			{
				MessageBox.Show(sTransmitterStatus);
				return CommunicationStatus.ErrorState;
			}
			return CommunicationStatus.Done;
		}

		/// <summary>
		/// Starts the extended read by invoking the Form202Control read-ID button handler with null
		/// sender and arguments. It then checks the shared status at once: Done or ErrorState if
		/// the handler has already finished, otherwise Wait.
		/// </summary>
		public override CommunicationStatus InitReadMoreFromTransmitter()
		{
			Module202.CommunicationStatusDef comStatus202 = Module202.CommunicationStatusDef.ComInit;
			Form202Control.Default.ButtonReadID_Click(null, null);
			comStatus202 = Module202.ComStatus202;
			if (comStatus202 == Module202.CommunicationStatusDef.ComReady)
			{
				return CommunicationStatus.Done;
			}
			if (comStatus202 == Module202.CommunicationStatusDef.ComError)
			{
				return CommunicationStatus.ErrorState;
			}
			return CommunicationStatus.Wait;
		}

		/// <summary>
		/// Polls the shared Module202 status. When it is ready, it copies product ID, hardware,
		/// serial, order number and firmware from the factory record into the fields.
		/// </summary>
		public override CommunicationStatus TryReadMoreFromTransmitter()
		{
			CultureInfo info = new CultureInfo("en-US");
			Module202.CommunicationStatusDef comStatus202 = Module202.CommunicationStatusDef.ComInit;
			comStatus202 = Module202.ComStatus202;
			if (comStatus202 == Module202.CommunicationStatusDef.ComReady)
			{
				this.ProductId = Module202.ReadDevice202Factory.Id;
				this.HW = Module202.ReadDevice202Factory.HWVersion;
				this.SerialNumber = Module202.ReadDevice202Factory.SerialNumber;
				this.VoNumber = Module202.ReadDevice202Factory.VoNumber;
				this.SoftwareVer = Module202.ReadDevice202Factory.FirmWare;
				return CommunicationStatus.Done;
			}
			if (comStatus202 == Module202.CommunicationStatusDef.ComError)
			{
				return CommunicationStatus.ErrorState;
			}
			return CommunicationStatus.Wait;
		}

		/// <summary>
		/// Returns Done immediately. InitWriteToTransmitter has already waited for every reply
		/// before it returned.
		/// </summary>
		public override CommunicationStatus TryWaitForWriteComplete()
		{
			return CommunicationStatus.Done;
		}

		/// <summary>
		/// Draws one page. A title is centred in the margins, a label column sits at the left
		/// margin, and a bold value column sits 400 units to its right. Below them comes a
		/// nine-point test table with input, theoretical current, and blank measured and difference
		/// columns, followed by a date and signature footer. All values come from My300.
		/// </summary>
		protected override void OnPrintProtocolPage(object sender, PrintPageEventArgs e)
		{
			Font font = new Font("Arial", 20f, FontStyle.Bold);
			Font font2 = new Font("Arial", 10f, FontStyle.Regular);
			Font font3 = new Font(font2, FontStyle.Bold);
			string s = "";
			StringFormat format = new StringFormat();
			StringFormat format2 = new StringFormat();
			// Every position on the page is an offset from the top-left of the margin bounds.
			float left = (float) e.MarginBounds.Left;
			float top = (float) e.MarginBounds.Top;
			format.Alignment = StringAlignment.Center;
			format2.Alignment = StringAlignment.Far;
			s = My.Resources.Resources.Protocol;
			e.Graphics.DrawString(s, font, Brushes.Black, e.MarginBounds, format);
			// The labels are drawn as one block with newlines. They line up with the value block
			// only because both are built in the same line order.
			string str2 = 
				My.Resources.Resources.ProductId + "\n" + 
				My.Resources.Resources.Transmitter + "\n" + 
				My.Resources.Resources.Tag + "\n" + 
				My.Resources.Resources.Description + "\n" + 
				My.Resources.Resources.Message + "\n" + 
				My.Resources.Resources.Sensors + "\n" + 
				My.Resources.Resources.LowerRangeValue + "\n" + 
				My.Resources.Resources.UpperRangeValue + "\n" + 
				My.Resources.Resources.Connection + "\n";
			// Two-wire and thermocouple connections take a second value line, wire resistance or
			// cold junction, so an extra label line is added for them here.
			switch (this.My300.MyCompleteSensor.Connection)
			{
				case ConnectionType.TwoWire:
					str2 = str2 + My.Resources.Resources.WireResistance + "\n";
					break;

				case ConnectionType.Tc:
					str2 = str2 + My.Resources.Resources.ColdJunctionTemperature + "\n";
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
					str2 = str2 + "N/A\n";
					break;
			}
			string str3 = My.Resources.Resources.SensorErrorLowerValue + "\n" + My.Resources.Resources.SensorErrorMeasuredLowerrValue + "\n" + My.Resources.Resources.SensorErrorUpperValue + "\n" + My.Resources.Resources.SensorErrorMeasuredUpperValue + "\n";
			string str4 = 
				My.Resources.Resources.SensorBreak + "\n" + 
				My.Resources.Resources.SensorShort + "\n" + 
				My.Resources.Resources.SerialNumber + "\n" + 
				My.Resources.Resources.PONumber + "\n" + 
				My.Resources.Resources.ConfigurationCounter + "\n" + 
				My.Resources.Resources.OperationalHours + "\n" + 
				My.Resources.Resources.Signature + "\n" + 
				My.Resources.Resources.DateString + "\n";
			// The four correction lines are printed only when the correction switch is exactly 1,
			// after a blank line.
			if (this.My300.SensorCorrectionSwitch == 1)
			{
				s = str2 + str4 + "\n" + str3;
			}
			else
			{
				s = str2 + str4;
			}
			e.Graphics.DrawString(s, font2, Brushes.Black, (float) left, (float) (top + 50f));
			// Spans are treated as kelvin. Correction values are stored in thousandths of a kelvin
			// and divided by 1000 before the indexer converts them to the unit chosen in settings.
			TemperatureUnit unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
			AbsoluteTemperature temperature = new AbsoluteTemperature((decimal)this.My300.SpanLoFloat, TemperatureUnit.K);
			AbsoluteTemperature temperature2 = new AbsoluteTemperature((decimal)this.My300.SensorCorrectionLoReferenceValue / new decimal( 1000), TemperatureUnit.K);
			AbsoluteTemperature temperature3 = new AbsoluteTemperature((decimal)this.My300.SensorCorrectionLoMeasuredValue / new decimal( 1000), TemperatureUnit.K);
			AbsoluteTemperature temperature4 = new AbsoluteTemperature((decimal)this.My300.SpanHiFloat, TemperatureUnit.K);
			AbsoluteTemperature temperature5 = new AbsoluteTemperature((decimal)this.My300.SensorCorrectionHiReferenceValue / new decimal( 1000), TemperatureUnit.K);
			AbsoluteTemperature temperature6 = new AbsoluteTemperature((decimal)this.My300.SensorCorrectionHiMeasuredValue / new decimal( 1000), TemperatureUnit.K);
			PhysicalQuantity quantity = new PhysicalQuantity(this.RangeLower, this.My300.MyCompleteSensor.PhysicallyName);
			string str5 = Settings.Default.CurrentTemperatureUnit;
			double num2 = 0.0;
			double num3 = 0.0;
			double num4 = 0.0;
			double num5 = 0.0;
			double num6 = 0.0;
			double num7 = 0.0;
			// Sensor types below 200 without a custom table print temperatures in the chosen unit,
			// or the sensor's physical unit for non-temperature sensors. Type 0xcf (207) and
			// temperature custom tables also print temperatures. Range values are rounded to whole
			// numbers and correction values to two decimals.
			if ((this.My300.SensorType < 200) && (this.My300.CustomTableSwitch == 0))
			{
				if (this.My300.MyCompleteSensor.Temperature)
				{
					num2 = (double)Math.Round(temperature[unit], 0);
					num3 = (double)Math.Round(temperature4[unit], 0);
					num4 = (double)Math.Round(temperature2[unit], 2);
					num5 = (double)Math.Round(temperature3[unit], 2);
					num6 = (double)Math.Round(temperature5[unit], 2);
					num7 = (double)Math.Round(temperature6[unit], 2);
				}
				else
				{
					num2 = (double)Math.Round(this.RangeLower, 0);
					num3 = (double)Math.Round(this.RangeUpper, 0);
					num4 = (double)Math.Round((decimal)this.My300.SensorCorrectionLoReferenceValue / new decimal( 1000), 2);
					num5 = (double)Math.Round((decimal)this.My300.SensorCorrectionLoMeasuredValue / new decimal( 1000), 2);
					num6 = (double)Math.Round((decimal)this.My300.SensorCorrectionHiReferenceValue / new decimal( 1000), 2);
					num7 = (double)Math.Round((decimal)this.My300.SensorCorrectionHiMeasuredValue / new decimal( 1000), 2);
					str5 = quantity.Unit.ToString();
				}
			}
			else if (this.My300.SensorType == 0xcf)
			{
				num2 = (double)Math.Round(temperature[unit], 0);
				num3 = (double)Math.Round(temperature4[unit], 0);
				num4 = (double)Math.Round(temperature2[unit], 2);
				num5 = (double)Math.Round(temperature3[unit], 2);
				num6 = (double)Math.Round(temperature5[unit], 2);
				num7 = (double)Math.Round(temperature6[unit], 2);
			}
			else if (this.My300.MainCustomTabel.IsTemperature)
			{
				num2 = (double)Math.Round(temperature[unit], 0);
				num3 = (double)Math.Round(temperature4[unit], 0);
				num4 = (double)Math.Round(temperature2[unit], 2);
				num5 = (double)Math.Round(temperature3[unit], 2);
				num6 = (double)Math.Round(temperature5[unit], 2);
				num7 = (double)Math.Round(temperature6[unit], 2);
			}
			else
			{
				// In this last case the spans print unrounded with the table's unit name, and the
				// four correction values stay 0.
				num2 = this.My300.SpanLoFloat;
				num3 = this.My300.SpanHiFloat;
				str5 = this.My300.MyCompleteTabel.UnitName;
			}
			string str6 = "";
			// Code 2 prints up-scale and 1 prints down-scale. Any other code prints the set-to-off
			// text.
			if (this.My300.SensorBreakSwitch == 2)
			{
				str6 = My.Resources.Resources.UpScale;
			}
			else if (this.My300.SensorBreakSwitch == 1)
			{
				str6 = My.Resources.Resources.DownScale;
			}
			else
			{
				str6 = My.Resources.Resources.SetToOff;
			}
			string str7 = "";
			if (this.My300.SensorSCSwitch == 2)
			{
				str7 = My.Resources.Resources.UpScale;
			}
			else if (this.My300.SensorSCSwitch == 1)
			{
				str7 = My.Resources.Resources.DownScale;
			}
			else
			{
				str7 = My.Resources.Resources.SetToOff;
			}
			string productID = this.My300.ProductID;
			// The printed transmitter name gets one of two fixed prefixes, depending on whether
			// the module's transmitter name contains "TT".
			string text = Module1.transmitterName;
			if (text.Contains("TT"))
			{
				text = "Jaldeto OPTITEMP " + text;
			}
			else
			{
				text = "Symeza IPAQ " + text;
			}
			// The value column follows the label order: product ID, name, tag, descriptor,
			// message, sensor, then the low and high range with unit.
			str2 = productID + "\n" + 
				text + "\n" + 
				this.My300.Tag + "\n" + 
				this.My300.Descriptor + "\n" + 
				this.My300.Message + "\n" + 
				this.My300.MyCompleteSensor.ComboBoxName + "\n" + 
				Convert.ToString((double)num2) + " " + str5 + "\n" + 
				Convert.ToString((double)num3) + " " + str5 + "\n";
			// Loop resistance is stored in thousandths, so 1500 prints as 1.5 Ω.
			decimal num8 = ((decimal)this.My300.RTD_2wireLoopResistance) / new decimal(1000);
			switch (this.My300.MyCompleteSensor.Connection)
			{
				case ConnectionType.TwoWire:
					str2 = str2 + My.Resources.Resources.TwoWire + "\n" + num8.ToString() + " Ω\n";
					break;

				case ConnectionType.ThreeWire:
					str2 = str2 + My.Resources.Resources.ThreeWire + "\n";
					break;

				case ConnectionType.ForuWire:
					str2 = str2 + My.Resources.Resources.FourWire + "\n";
					break;

				case ConnectionType.Tc:
					str2 = str2 + My.Resources.Resources.TwoWire + "\n";
					string str8 = "";
					switch (this.My300.CJCSelectType)
					{
						case 1:
							str8 = My.Resources.Resources.CJCInternal;
							break;

						case 2:
							str8 = My.Resources.Resources.CJCExternal;
							break;

						// The fixed cold-junction value is also in thousandths of a kelvin. It is
						// printed in the chosen unit with at most two decimals.
						case 3:
							str8 = My.Resources.Resources.CJCFixed + " ";
							unit = new TemperatureUnit(Settings.Default.CurrentTemperatureUnit);
							str8 += new AbsoluteTemperature((decimal)this.My300.CJCFixedValue / new decimal(1000), TemperatureUnit.K).ToString("0.##", unit) + " " + unit;
							break;

						default:
							str8 = "N/A";
							break;
					}
					str2 = str2 + str8 + "\n";
					break;

				case ConnectionType.Pot:
					str2 = str2 + "Potentiometer \n";
					break;

				case ConnectionType.Vcc:
					str2 = str2 + "Volt \n";
					break;

				default:
					str2 = str2 + "N/A\n";
					break;
			}
			str3 = Convert.ToString((double)num4) + " " + str5 + "\n" +
				Convert.ToString((double)num5) + " " + str5 + "\n" +
				Convert.ToString((double)num6) + " " + str5 + "\n" +
				Convert.ToString((double)num7) + " " + str5 + "\n";
			str4 = str6 + "\n" +
				str7 + "\n" +
				this.My300.SNBatch + "\n" +
				this.My300.PONumber + "\n" +
				this.My300.ConfigurationCounter.ToString() + "\n" +
				this.My300.RuntimeCounter.ToString() + "\n" +
				this.My300.ConfigUserSign + "\n" +
				this.My300.ConfigDate + "\n";
			if (this.My300.SensorCorrectionSwitch == 1)
			{
				s = str2 + str4 + "\n" + str3;
			}
			else
			{
				s = str2 + str4;
			}
			// The value column is drawn in bold at the same top as the labels, so each value sits
			// beside its label.
			e.Graphics.DrawString(s, font3, Brushes.Black, (float) (left + 400f), (float) (top + 50f));
			// The table starts 400 units below the top margin, or 450 when the correction block
			// adds its five extra lines.
			int num9 = 400;
			if (this.My300.SensorCorrectionSwitch == 1)
			{
				num9 = 450;
			}
			e.Graphics.DrawString(
				"_______________________________________________________________________", 
				font2, 
				Brushes.Black, 
				(float) left, 
				(float) (top + num9));
			e.Graphics.DrawString(
				My.Resources.Resources.Input + " (" + str5 + ")", 
				font2, 
				Brushes.Black, 
				new RectangleF((float)left, (float)((top + num9) + 25f), (float)100f, (float)200f), 
				format2);
			double num10 = num3;
			double num11 = num2;
			// Number format for the input column. If span/8 is a whole number, as with 0 to 200
			// (step 25), "0.##" prints 0, 25, 50. With 0 to 100 the step is 12.5, so "0.00" prints
			// 0.00, 12.50, 25.00.
			decimal num12 = (decimal)(num10 - num11);
			string numberFormat = "";
			if (Decimal.Truncate((decimal) (num12 / decimal.Parse("8")))  == (num12 / decimal.Parse("8")))
			{
				numberFormat = "0.##";
			}
			else
			{
				numberFormat = "0.00";
			}
			// Nine input points from low to high in eighths of the span, placed 30 units apart
			// starting 85 units (0x55) below the table top.
			for (int i = 0; i <= 8; i++)
			{
				decimal num15 = ((decimal)num11) + ((num12 * i) / new decimal(8));
				s = num15.ToString(numberFormat, unit);
				e.Graphics.DrawString(
					s, 
					font2, 
					Brushes.Black, 
					new RectangleF((float)left, ((float)((top + num9) + 0x55)) + (i * 30), (float)100f, (float)200f), 
					format2);
			}
			e.Graphics.DrawString(
				My.Resources.Resources.TheoreticalOut + " (mA)", 
				font2, 
				Brushes.Black, 
				new RectangleF((float)(left + 150f), (float)((top + num9) + 25f), (float)110f, (float)200f), 
				format2);
			num12 = new decimal(16);
			// The theoretical output runs from 4 to 20 mA in steps of 2, one value per input row.
			for (int j = 0; j <= 8; j++)
			{
				s = (new decimal(4) + ((num12 * j) / new decimal(8))).ToString("0.##");
				e.Graphics.DrawString(
					s, 
					font2, 
					Brushes.Black, 
					new RectangleF((float)(left + 120f), ((float)((top + num9) + 0x55)) + (j * 30), (float)100f, (float)200f), 
					format2);
			}
			e.Graphics.DrawString(
				My.Resources.Resources.MeasuredOut + " (mA)", 
				font2, 
				Brushes.Black, 
				new RectangleF((float)(left + 300f), (float)((top + num9) + 25f), (float)110f, (float)200f), 
				format2);
			// The measured and difference columns get blank underlines to be filled in by hand.
			for (int k = 0; k <= 8; k++)
			{
				e.Graphics.DrawString(
					"_________", 
					font2, 
					Brushes.Black, 
					new RectangleF((float)(left + 300f), ((float)((top + num9) + 0x55)) + (k * 30), (float)100f, (float)200f), 
					format2);
			}
			e.Graphics.DrawString(
				My.Resources.Resources.Diff + " (%)", 
				font2, 
				Brushes.Black, 
				new RectangleF((float)(left + 450f), (float)((top + num9) + 25f), (float)100f, (float)200f), 
				format2);
			for (int m = 0; m <= 8; m++)
			{
				e.Graphics.DrawString(
					"_________", 
					font2, 
					Brushes.Black, 
					new RectangleF((float)(left + 450f), ((float)((top + num9) + 0x55)) + (m * 30), (float)100f, (float)200f), 
					format2);
			}
			// The footer sits 475 units below the table top. It prints the current local time in
			// the default format beside a signature line.
			DateTime time = DateTime.Now;
			s = My.Resources.Resources.DateString + "\n\n" + My.Resources.Resources.Signature;
			e.Graphics.DrawString(s, font2, Brushes.Black, (float) left, (float) ((top + num9) + 475f));
			s = time.ToString() + "\n\n_________________________________";
			e.Graphics.DrawString(s, font3, Brushes.Black, (float) (left + 300f), (float) ((top + num9) + 475f));
		}

		/// <summary>
		/// Declared order gives DownScale 0 and UpScale 1. These do not match the device switch
		/// codes, where 1 means down-scale and 2 means up-scale, so values must be mapped by the
		/// switch statements and not cast.
		/// </summary>
		public enum ErrorIndication
		{
			DownScale,
			UpScale
		}
	}

}
