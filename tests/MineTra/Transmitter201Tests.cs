/*
 * Runs the 201 transmitters against a StandIn that plays a device and keeps its EE memory and
 * registers in a JSON state file, which the tests read back to check writes. StandIn201 opens the
 * StandIn for a play and identity, sets the program's module globals and serial settings as the
 * communication form would, and cleans up ports, temp files and the environment variable
 * afterwards. Read follows the main view's path from a catalogue entry to a fully polled read, and
 * Show builds the entry's form around the result. Answer closes the modal dialogs the program
 * opens. Shows and Inked draw print handlers onto bitmaps so pages can be checked without a
 * printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using MineTra;
using MineTra.Services;
using MineTra.Transmitters;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The 201 family (C/R201 over SPI, OEM 201 over RS-485) against stubs/interface/dev_201.py:
    /// the EE memory is read through the catalogue entry, shown, edited, written and read back,
    /// saved and printed, and used by the MicroPAQ configurator and the serial-number label form.
    /// </summary>
    public abstract class StandIn201 : IDisposable
    {
        readonly StandIn standIn;
        readonly string state = Path.GetTempFileName();   // dev_201 writes its state here (DEV201_STATE)
        /// <summary>
        /// Each path handed out by TempFile, deleted in Dispose together with the state file.
        /// </summary>
        readonly List<string> files = new List<string>();

        protected StandIn201(string play, string identity)
        {
            // The variable is set before StandIn is built, so the state path is already in the
            // environment while it starts; Dispose clears it again.
            Environment.SetEnvironmentVariable("DEV201_STATE", state);
            standIn = new StandIn(identity, play);
            try
            {
                // Port, baud rate and write status are globals in Module1, so each test starts
                // from this port and an empty write status. Tests then wait for "READY" to know
                // their own write finished.
                Module1.ComPortNameText = StandIn.Port;          // as FormCommunication_Load would
                Module1.BaudrateGlobal = global::MineTra.Properties.Settings.Default.BaudRate;
                Module1.WriteSharpAndCustum = "";
                FormCalibrationControl.Default.CheckBoxMessage.Checked = false;
                // Sent once per test instance, before any test reads from the device.
                FormCommunication.Default.SendCommand("Symeza USB On");
            }
            catch
            {
                // If setup fails, the test object never exists and Dispose is never called, so
                // StandIn is released here before the exception goes on.
                standIn.Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            // Both ports are closed before the StandIn goes, so the next test can open them again.
            FormCommunication.Default.CloseMicroPaqComport();
            FormCommunication.Default.CloseComport();
            standIn.Dispose();
            // File.Delete does nothing for a file that does not exist, so paths that were handed
            // out but never written are safe to list.
            foreach (var f in files.Concat(new[] { state })) File.Delete(f);
            Environment.SetEnvironmentVariable("DEV201_STATE", null);
        }

        protected string TempFile(string extension)
        {
            // The "N" format gives 32 hex digits without hyphens, so names never collide between
            // tests.
            var f = Path.Combine(Path.GetTempPath(), "t201-" + Guid.NewGuid().ToString("N") + extension);
            files.Add(f);
            return f;
        }

        /// <summary>The stand-in's state: EE memory (characters) and live registers.</summary>
        protected string EE => (string)Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(state))["ee"];
        /// <summary>
        /// The state file is parsed again on every access, so values read after a write show the
        /// latest state; the register strings are joined in array order.
        /// </summary>
        protected string Registers => string.Concat(Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(state))["registers"].Select(r => (string)r));

        protected static Transmitter Entry(string deviceId)
        {
            var serializer = new XmlSerializer(typeof(Transmitter));
            string dir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Transmitter201Tests).Assembly.CodeBase).LocalPath), "Configurations", "Transmitters");
            // The first entry whose non-blank DeviceId is a prefix of the answer is taken, so "201
            // OEM 01" matches an entry whose DeviceId starts that answer. First throws
            // InvalidOperationException when nothing matches.
            return Directory.GetFiles(dir, "*.xml").Select(f => { using (var s = File.OpenRead(f)) return (Transmitter)serializer.Deserialize(s); })
                .First(t => !string.IsNullOrWhiteSpace(t.DeviceId) && deviceId.StartsWith(t.DeviceId));
        }

        /// <summary>MainView's path: catalogue entry, transmitter, read polled until done.</summary>
        internal static TransmitterBase Read(string deviceId, out CommunicationStatus status)
        {
            var entry = Entry(deviceId);
            // The transmitter code reads the connection type and names from these module globals,
            // so they are set before it is built.
            ModuleMicoPAQ.TypeOf201 = entry.ConnectionType;
            ModuleMicoPAQ.Connected201Name = entry.Name;
            ModuleMicoPAQ.Connected201Type = entry.DeviceId;
            Module1.transmitterName = entry.Name;
            // The transmitter is built with an empty display name.
            var t = (TransmitterBase)Activator.CreateInstance(typeof(FormTransmitter).Assembly.GetType(entry.Type), "");
            t.InitReadFromTransmitter();
            var s = CommunicationStatus.Wait;
            // TryReadFromTransmitter is polled until it leaves Wait. Pump's own result is ignored,
            // so the caller must check the returned status, which stays Wait if polling stopped
            // first.
            StandIn.Pump(() => (s = t.TryReadFromTransmitter()) != CommunicationStatus.Wait);
            status = s;
            return t;
        }

        /// <summary>
        /// Builds the entry's form with the transmitter as its only constructor argument, the same
        /// call the catalogue test checks.
        /// </summary>
        protected static FormTransmitter Show(TransmitterBase t, string deviceId) =>
            (FormTransmitter)Activator.CreateInstance(typeof(FormTransmitter).Assembly.GetType(Entry(deviceId).ControlType), t);

        /// <summary>Answers the modal dialogs the program opens (message boxes, file dialogs).</summary>
        protected sealed class Answer : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            /// message loop, so it fires while ShowDialog is still blocking the test.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 50 };
            public readonly List<string> Shown = new List<string>();

            public Answer(DialogResult result, Action before = null)
            {
                timer.Tick += (s, e) =>
                {
                    // Each tick answers every modal form then open. The array copy is needed
                    // because setting DialogResult closes the form and changes
                    // Application.OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        Shown.Add(form.Text);
                        // before runs ahead of the result, so a file dialog can be filled in
                        // before it closes.
                        before?.Invoke();
                        form.DialogResult = result;
                    }
                };
                timer.Start();
            }

            /// <summary>
            /// Disposing stops the ticks, so the using block must end only after the call that
            /// opens the dialog has returned.
            /// </summary>
            public void Dispose() => timer.Dispose();
        }

        /// <summary>Types the file name into Mono's file dialog and presses its Save/Open button.</summary>
        protected static void Choose(FileDialog dialog, string file)
        {
            // The combo box and button are private fields of Mono's FileDialog. Where GetField
            // finds no such field it returns null, and the next line throws
            // NullReferenceException.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
            ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
        }

        /// <summary>
        /// Whether a print page handler shows the last line of text as drawing text at the point with
        /// the font would (the rows of that line, from the point to the right edge).
        /// </summary>
        protected static bool Shows(object owner, string handler, Font font, PointF at, string text)
        {
            // Two sheets of the same size: one drawn by the handler, and one with only the
            // expected text.
            using (var page = new Bitmap(850, 1100))
            using (var expected = new Bitmap(850, 1100))
            {
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The margin box is 100..750 by 100..1000 inside an 850 by 1100 page, with no
                    // page settings.
                    StandIn.Call(owner, handler, null, new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
                }
                using (var g = Graphics.FromImage(expected))
                {
                    g.Clear(Color.White);
                    g.DrawString(text, font, Brushes.Black, at);
                }
                // Only rows where the expected sheet has dark ink right of at.X are compared. With
                // at = (400, 200) the columns are 400..849, and any line broken off with leading
                // "\n" is drawn lower and alone.
                var rows = Enumerable.Range(0, 1100).Where(y => Enumerable.Range((int)at.X, 850 - (int)at.X).Any(x => expected.GetPixel(x, y).R < 128)).ToList();
                // Every pixel in those rows from at.X to the right edge must match, so extra or
                // missing ink there fails. An empty expected row set returns false rather than
                // passing trivially.
                return rows.Count > 0 && rows.All(y => Enumerable.Range((int)at.X, 850 - (int)at.X).All(x => page.GetPixel(x, y) == expected.GetPixel(x, y)));
            }
        }

        /// <summary>Draws a print page handler on a blank sheet and tells whether it put ink in the box.</summary>
        protected static bool Inked(object owner, string handler, Rectangle box)
        {
            using (var sheet = new Bitmap(850, 1100))
            using (var g = Graphics.FromImage(sheet))
            {
                g.Clear(Color.White);
                StandIn.Call(owner, handler, null, new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
                // Right and Bottom are exclusive, so Rectangle(400, 200, 200, 200) scans x
                // 400..599 and y 200..399, and the first dark pixel ends the scan.
                for (int x = box.Left; x < box.Right; x++)
                    for (int y = box.Top; y < box.Bottom; y++)
                        if (sheet.GetPixel(x, y).R < 128) return true;
                return false;
            }
        }
    }

    /// <summary>The C/R201 over SPI (Form201, Transmitter201), the MicroPAQ configurator, the project file.</summary>
    [Collection("Interface stand-in")]
    public class Transmitter201Tests : StandIn201
    {
        /// <summary>
        /// The StandIn plays the "201SPI" script and answers with the space-padded identity, which
        /// Read also uses to find the catalogue entry.
        /// </summary>
        public Transmitter201Tests() : base("201SPI", "201     01") { }

        // ---- read and show

        [Fact]
        public void CR201IsReadOverSpiAndShown()
        {
            var t = (Transmitter201)Read("201     01", out var status);
            Assert.Equal(CommunicationStatus.Done, status);
            Assert.Equal("86", t.FactoryId);
            Assert.Equal("04", t.ProductId);
            Assert.Equal("000123", t.CalibrationNumber);
            Assert.Equal("240315", t.CalibrationDate);
            // Reading also fills the calibration form's EE name box with the device answer.
            Assert.Equal("201     01", FormCalibration.Default.TextBoxEEName.Text);
            using (var form = (Form201)Show(t, "201     01"))
            {
                // The range is held in kelvin, 273..373.
                Assert.Equal(273, t.RangeLower);
                Assert.Equal(373, t.RangeUpper);
                Assert.Equal(0, form.ComboSensor.SelectedIndex);          // Pt100 0.00385
                Assert.True(form.RadioUpScale.Checked);
                Assert.Equal("Factory Tag", form.TextTag.Text.Trim());
                Assert.Equal("000123", form.TextCalibrationNumber.Text);
            }
        }

        // ---- edit with validation

        [Fact]
        public void AnUpperRangeUnderTheLowerIsMarkedAndNotWritten()
        {
            var t = Read("201     01", out _);
            using (var form = (Form201)Show(t, "201     01"))
            {
                // Waits for the form's first validation to settle, so the change below is what
                // turns it invalid.
                StandIn.Pump(() => form.IsValidationOk);
                form.TextRangeUpper.Text = form.ComboLowerRange.Text;   // span 0
                // Validating is called directly because no focus change happens in a test.
                form.TextRangeUpper_Validating(form.TextRangeUpper, new CancelEventArgs());
                Assert.True(StandIn.Pump(() => !form.IsValidationOk));
                Assert.Equal(Color.LightCoral, form.TextRangeUpper.BackColor);
                // While a field is marked invalid, the Transmitter getter throws instead of
                // building a transmitter.
                Assert.Throws<Exception>(() => form.Transmitter);
            }
        }

        // ---- write EE memory and registers, read back

        [Fact]
        public void WrittenSettingsAndRegistersAreReadBack()
        {
            var t = (Transmitter201)Read("201     01", out _);
            string registersBefore = Registers;
            t.Tag = "Boiler 3";
            t.RangeUpper = 423;
            t.ErrorCorrectionLower = 0.5m;
            t.Sensor = new RTDStandard("Pt", 100, 0.003902m);
            t.SensorBreak = Transmitter201.ErrorIndication.DownScale;
            // InitWriteToTransmitter must already report Done, and the write is then finished by
            // polling TryWaitForWriteComplete.
            Assert.Equal(CommunicationStatus.Done, t.InitWriteToTransmitter());
            var s = CommunicationStatus.Wait;
            Assert.True(StandIn.Pump(() => (s = t.TryWaitForWriteComplete()) != CommunicationStatus.Wait));
            Assert.Equal(CommunicationStatus.Done, s);
            // The constructor reset this global to "", so "READY" shows that this write finished.
            Assert.Equal("READY", Module1.WriteSharpAndCustum);

            // Reading again through the same path shows what the device now holds, not the object
            // that was edited.
            var again = (Transmitter201)Read("201     01", out var status);
            Assert.Equal(CommunicationStatus.Done, status);
            Assert.Equal("Boiler 3", again.Tag.Trim());
            Assert.Equal(423, again.RangeUpper);
            Assert.Equal(0.5m, again.ErrorCorrectionLower);
            Assert.Equal(0.003902m, again.Sensor.Alpha);
            Assert.Equal(Transmitter201.ErrorIndication.DownScale, again.SensorBreak);
            // the new range went to the XTR108 and to the SHARP area of the EE memory alike
            string registers = Registers.Substring(8);
            // Registers past its first 8 characters must change, and must equal the 24 EE
            // characters from offset 8, so the register copy is 32 characters long.
            Assert.NotEqual(registersBefore.Substring(8), registers);
            Assert.Equal(registers, EE.Substring(8, 24));
        }

        // ---- save the dump, print the protocol

        [Fact]
        public void EEMemoryDumpIsSavedToATextFile()
        {
            Read("201     01", out _);
            string file = TempFile(".txt");
            // When the save dialog opens modally, Answer types the temp path, clicks Save and sets
            // OK, so the click handler writes to that file.
            using (new Answer(DialogResult.OK, () => Choose(FormCalibration.Default.SaveFileDialogEEprom, file)))
                FormCalibration.Default.ButtonReadAllEEToFile_Click(null, null);
            string text = File.ReadAllText(file);
            // The keys and tab-separated table are matched exactly as the program writes them,
            // including the CRLF line ends.
            Assert.Contains("FacoryId 86\r\n", text);
            Assert.Contains("SerialNumber 000123\r\n", text);
            Assert.Contains("UpperRange  373\r\n", text);
            Assert.Contains("60\t\t20000\t20000\t4000\t", text);
        }

        [Fact]
        public void ProtocolPageIsPrinted()
        {
            // No printer exists here (Mono: InvalidPrinterException), so the page is drawn on a sheet.
            // The page names the brand, which the program takes from the service locator (App does this).
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            // Repeated here because this class has no static setup, and the shared container may
            // not yet hold the brand service.
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IBrandService, BrandService>();
            var t = (Transmitter201)Read("201     01", out _);
            // Drawn twice on fresh sheets, once for each box.
            Assert.True(Inked(t, "OnPrintProtocolPage", new Rectangle(400, 200, 200, 200)));   // the values
            Assert.True(Inked(t, "OnPrintProtocolPage", new Rectangle(100, 560, 100, 280)));   // the check table
        }

        // ---- the MicroPAQ configurator

        [Fact]
        public void MicroPAQSoftReadsAndTransfersTheSettings()
        {
            // No Read runs here, so the connection type is set directly and the configurator does
            // its own read.
            ModuleMicoPAQ.TypeOf201 = "SPI";
            var soft = FormMicroPAQSoft.Default;
            soft.ButtonReadFromTransmitter_Click(null, null);
            // ReadFromDeviceTrue is waited on as the sign that the configurator's read has
            // finished.
            Assert.True(StandIn.Pump(() => soft.ReadFromDeviceTrue));
            Assert.Equal("Factory Tag", soft.TextBoxTagID.Text.Trim());
            Assert.Equal("373", soft.UpperRangeValueK.Trim());
            Assert.Equal("000123", soft.TextBoxSerialNumber.Text);

            soft.TextBoxTagID.Text = "Line 7";
            // Answer with Yes accepts the transfer confirmation; the write is complete once the
            // global status becomes "READY".
            using (new Answer(DialogResult.Yes))
                soft.ButtonTransferToTransmitter_Click(null, null);
            Assert.True(StandIn.Pump(() => Module1.WriteSharpAndCustum == "READY"));
            // The tag sits in the EE memory at offset 0x380, 16 characters wide, padded to that
            // width.
            Assert.Equal("Line 7", EE.Substring(0x380, 16).Trim());
        }

        [Fact]
        public void MicroPAQSoftPrintsTheDeviceAfterReadingIt()
        {
            ModuleMicoPAQ.TypeOf201 = "SPI";
            var soft = FormMicroPAQSoft.Default;
            // Cleared first, so the wait below can only succeed after a new read.
            soft.ReadFromDeviceTrue = false;
            soft.ButtonPrint_Click(null, null);
            FormPrintDialog.Default.RadioButtonDevice.Checked = true;
            FormPrintDialog.Default.TextBoxPrintLabelSerialNumber.Text = "01231124";
            FormPrintDialog.Default.ButtonPrint_Click(null, null);
            // the print comes once the read is done; no printer exists here, so it ends in InvalidPrinterException
            var printed = Record.Exception(() => StandIn.Pump(() => !soft.TimerWaitPrint.Enabled && soft.ReadFromDeviceTrue));
            Assert.IsType<System.Drawing.Printing.InvalidPrinterException>(printed);
            Assert.True(soft.ReadFromDeviceTrue);
            // The page is drawn again onto a bitmap to check that the read values reach it.
            Assert.True(Inked(soft, "Print201Page", new Rectangle(400, 200, 200, 200)));
            Assert.Equal("Device", soft.PrintType);
            Assert.Equal("01231124", soft.PrintLabelSerialNumber);
        }

        [Fact]
        public void MicroPAQSoftCalibrationStepsRunInOrderFromTheInitialValues()
        {
            ModuleMicoPAQ.TypeOf201 = "SPI";
            var soft = FormMicroPAQSoft.Default;
            var settings = global::MineTra.Properties.Settings.Default;
            string unit = settings.CurrentTemperatureUnit;
            try
            {
                // The unit only affects how Load converts the values, and it is restored before
                // the calibration steps run.
                settings.CurrentTemperatureUnit = "°C";
                soft.FormMicroPAQSoft_Load(null, null);
                Assert.Equal("0", soft.TextBoxLowerRangeValue.Text);          // the initial 273..373 K
                Assert.Equal("100", soft.TextBoxUpperRangeValue.Text);
                soft.TextBoxLowerRangeValueCal.Text = "0";
                soft.TextBoxUpperRangeValueCal.Text = "100";
            }
            finally
            {
                settings.CurrentTemperatureUnit = unit;
            }
            // The calibration form takes the range in kelvin with the fractional 0.15.
            Assert.Equal("273.15", FormCalibration.Default.TextBoxMinTemp.Text);
            Assert.Equal("373.15", FormCalibration.Default.TextBoxMaxTemp.Text);

            // Disabled first, so the wait below can see the button's delayed setup turn it on.
            FormCalibration.Default.ButtonWR_XTR_CALC.Enabled = false;
            soft.ButtonInitialMicroPAQ_Click(null, null);                 // reads, then sets up step one after 7 s
            Func<bool> stepOne = () => FormCalibration.Default.ButtonWR_XTR_CALC.Enabled;
            // Up to three Pump calls are allowed for the 7 s setup, and || stops at the first one
            // that sees step one.
            Assert.True(StandIn.Pump(stepOne) || StandIn.Pump(stepOne) || StandIn.Pump(stepOne));
            Assert.True(soft.ButtonStart.Enabled);
            Assert.False(soft.ButtonMeasure.Enabled);
            // Each step leaves the next one's button disabled until it is clicked, so the clicks
            // follow the order Start, Measure, MeasureLin, Final.
            soft.ButtonStart_Click(null, null);
            Assert.False(soft.ButtonMeasureLin.Enabled);
            soft.ButtonMeasure_Click(null, null);
            Assert.False(soft.ButtonFinal.Enabled);
            soft.ButtonMeasureLin_Click(null, null);
            soft.ButtonFinal_Click(null, null);
            // Right after Final, the form and its Start and Final buttons are all disabled; the
            // form comes back later, as the Pump below waits for.
            Assert.False(soft.Enabled || soft.ButtonStart.Enabled || soft.ButtonFinal.Enabled);
            Assert.True(StandIn.Pump(() => soft.Enabled));
        }

        // ---- project file

        [Fact]
        public void ProjectFileKeepsTheTransmitterAndItsJson()
        {
            var t = (Transmitter201)Read("201     01", out _);
            string file = TempFile(".mtr");
            using (var form = (Form201)Show(t, "201     01"))
            using (var stream = new FileStream(file, FileMode.Create))
            {
                // The form's Name is what the JSON gives as TransmitterTypeId.
                form.Name = "C/R201";
                var formatter = new BinaryFormatter();
                // The file layout: a Version, the binary-serialized transmitter, then the JSON
                // written by SaveTransmitterJson into the same stream.
                formatter.Serialize(stream, new Version(3, 0));
                formatter.Serialize(stream, form.Transmitter);
                global::MineTra.Utilities.ExportJson.SaveTransmitterJson(stream, form);
            }
            using (var stream = File.OpenRead(file))
            {
                var formatter = new BinaryFormatter();
                Assert.Equal(3, ((Version)formatter.Deserialize(stream)).Major);
                var back = (Transmitter201)formatter.Deserialize(stream);
                Assert.Equal(t.RangeUpper, back.RangeUpper);
                Assert.Equal(t.Tag, back.Tag);
                Assert.Equal(t.Sensor.Alpha, back.Sensor.Alpha);
                // The reader starts where the second Deserialize stopped, so the rest of the
                // stream is only the JSON part and its leading separator line.
                var rest = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                Assert.StartsWith("\u001e\u001e\u001e\u001e\u001e\u001e\u001e\n{", rest);
                Assert.Contains("\"TransmitterTypeId\":\"C/R201\"", rest);
                // RangeUpper is written as a JSON string, not a number.
                Assert.Contains("\"RangeUpper\":\"373\"", rest);
            }
        }
    }

    /// <summary>The OEM 201 over RS-485 (Form_201, Transmitter_201) and the label form.</summary>
    [Collection("Interface stand-in")]
    public class Transmitter201Rs485Tests : StandIn201
    {
        /// <summary>
        /// The RS-485 script, answering with the identity that the catalogue maps to "OEM 201".
        /// </summary>
        public Transmitter201Rs485Tests() : base("201RS485", "201 OEM 01") { }

        [Fact]
        public void Oem201IsReadOverRs485AndShown()
        {
            var t = (Transmitter_201)Read("201 OEM 01", out var status);
            Assert.Equal(CommunicationStatus.Done, status);
            Assert.Equal("86", t.FactoryId);
            Assert.Equal("01231124", t.SerialNumber);     // serial 000123, calibrated in week 11 of 2024
            Assert.Equal("201OEM V1.07", t.CPUno);
            using (var form = (Form_201)Show(t, "201 OEM 01"))
            {
                Assert.Equal("Factory Tag", form.TextTag.Text.Trim());
                Assert.Equal("01231124", form.TextCalibrationNumber.Text);
            }
        }

        [Fact]
        public void AUnitChangeWhileAFieldIsMarkedDoesNotCrash()
        {
            var t = (Transmitter_201)Read("201 OEM 01", out _);
            using (var form = (Form_201)Show(t, "201 OEM 01"))
            {
                StandIn.Pump(() => form.IsValidationOk);
                // A value that is not a number marks the field as invalid.
                form.TextRangeUpper.Text = "x";
                form.TextRangeUpper_Validating(form.TextRangeUpper, new CancelEventArgs());
                Assert.True(StandIn.Pump(() => !form.IsValidationOk));
                // Resources are applied again while the field is still marked, and no exception
                // may come out.
                Assert.Null(Record.Exception(() => form.ApplyDynamicResources()));   // as a change of unit or language does
            }
        }

        [Fact]
        public void WithNoModelKnownALowerValueOutsideTheListIsKept()
        {
            var t = (Transmitter_201)Read("201 OEM 01", out _);
            // The lower range is entered in °C here and stored in kelvin.
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            using (var form = (Form_201)Show(t, "201 OEM 01"))
            {
                // Cleared after Show, so the check runs as if no model were known.
                ModuleMicoPAQ.Connected201Type = "";                  // an opened project, nothing connected
                form.TextBoxLowerRange.Text = "-23";                   // 250 K
                form.TextRangeLowerNew_Leave(form.TextBoxLowerRange, EventArgs.Empty);          // Windows Forms raises Leave,
                form.TextRangeLowerNew_Validating(form.TextBoxLowerRange, new CancelEventArgs()); // then Validating
                Assert.True(StandIn.Pump(() => form.IsValidationOk));
                // The value outside the list is kept and stored as 250 K.
                Assert.Equal(250, ((Transmitter_201)form.Transmitter).RangeLowerNew);
            }
        }

        [Fact]
        public void Oem201ProtocolShowsTheCorrectionsInTheUsersUnit()
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IBrandService, BrandService>();
            string unit = global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
            // °F is set for the page only and restored in the finally block, even when the assert
            // fails.
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°F";
            try
            {
                // Built directly, with no read, so the page shows exactly these values.
                var t = new Transmitter_201("OEM 201") { RangeLowerNew = 273, RangeUpper = 373, ErrorCorrectionLower = 0.5m, Tag = "" };
                var italic = new Font(new Font("Times New Roman", 10), FontStyle.Italic);
                // A correction is a temperature difference, so only the 1.8 factor applies: 0.5 ×
                // 1.8 = 0.9, with no 32 offset. The three newlines put it on the fourth line below
                // (400, 200).
                Assert.True(Shows(t, "OnPrintProtocolPage", italic, new PointF(400, 200), "\n\n\n0.9 °F"));   // 0.5 K
            }
            finally
            {
                global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = unit;
            }
        }

        [Fact]
        public void Oem201WrittenOverRs485IsReadBack()
        {
            var t = (Transmitter_201)Read("201 OEM 01", out _);
            t.Tag = "Pump 2";
            t.RangeUpper = 398;
            t.ErrorCorrectionUpper = -0.25m;
            t.SensorBreak = Transmitter_201.ErrorIndication.DownScale;
            // The same write-then-poll sequence as over SPI, here over RS-485.
            Assert.Equal(CommunicationStatus.Done, t.InitWriteToTransmitter());
            var s = CommunicationStatus.Wait;
            Assert.True(StandIn.Pump(() => (s = t.TryWaitForWriteComplete()) != CommunicationStatus.Wait));
            Assert.Equal(CommunicationStatus.Done, s);

            var again = (Transmitter_201)Read("201 OEM 01", out var status);
            Assert.Equal(CommunicationStatus.Done, status);
            Assert.Equal("Pump 2", again.Tag.Trim());
            Assert.Equal(398, again.RangeUpper);
            Assert.Equal(-0.25m, again.ErrorCorrectionUpper);
            Assert.Equal(Transmitter_201.ErrorIndication.DownScale, again.SensorBreak);
            // Even after an RS-485 write, the registers past the first 8 characters match EE
            // characters 8..31.
            Assert.Equal(Registers.Substring(8), EE.Substring(8, 24));
        }

        [Fact]
        public void LabelFormReadsTheSerialNumberAndSavesThePrinterFile()
        {
            var form = new FormVelteVikSerialNumber();
            // Load is called by hand, because the form is never shown.
            form.FormVelteVikSerialNumber_Load(null, null);
            form.TextBoxFileName.Text = TempFile(".txt");
            form.TextBoxAddedText.Text = "Evomini+.svg";
            form.ButtonRead_Click(null, null);
            // The read is done once the form's timer stops.
            Assert.True(StandIn.Pump(() => !form.Timer1.Enabled));
            Assert.Equal("01231124", form.TextBoxNewSerialNumber.Text);
            // The printer file is the added text and the serial number, separated by semicolons,
            // with two empty fields after them.
            Assert.Equal("Evomini+.svg;01231124;;", File.ReadAllText(form.TextBoxFileName.Text));
        }

        [Fact]
        public void ALabelOfAClearedFactoryRecordIsRefusedWithADateError()
        {
            ModuleMicoPAQ.TypeOf201 = "RS485";
            // Clears the factory record, leaving the init sector all F; the command is done once
            // the global status becomes "DONE".
            FormCalibration.Default.ButtonClearFacory_Click(null, null);   // the init sector all F
            Assert.True(StandIn.Pump(() => Module1.CommandStatus == "DONE"));
            var form = new FormVelteVikSerialNumber();
            form.FormVelteVikSerialNumber_Load(null, null);
            form.TextBoxFileName.Text = TempFile(".txt");
            // Kept in a variable so the wait can see Shown, which proves a message box was opened
            // and answered.
            var answer = new Answer(DialogResult.OK);
            using (answer)
            {
                form.ButtonRead_Click(null, null);
                Assert.True(StandIn.Pump(() => !form.Timer1.Enabled && answer.Shown.Count > 0));
            }
            // The raw cleared field is shown, no serial number is given, and no printer file is
            // written.
            Assert.Equal("FFFFFFFFFF", form.TextBoxPrintFile.Text);
            Assert.Equal("", form.TextBoxNewSerialNumber.Text);
            Assert.False(File.Exists(form.TextBoxFileName.Text));
        }
    }
}
