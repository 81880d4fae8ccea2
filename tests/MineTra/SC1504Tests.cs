/*
 * Runs the SC1504 transmitter families end to end against a scripted StandIn device. SC1504StandIn
 * points the program's serial channels at the device and calls their receive handlers from
 * WinForms timers. SC1504Tests reads each transmitter the way MainView does, shows its form, edits
 * controls, writes, reads back and saves. The receive timer also answers any modal window the
 * program opens: message boxes are recorded in Shown and closed with OK, the table dialog goes to
 * OnTable, and a save dialog gets SaveAs. These three are static, so each constructor clears them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Xml.Serialization;
using MineTra;
using MineTra.Transmitters;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The SC1504 transmitters (230, 310, 330 and TT 33, their second generation, 450, 530 and
    /// TT 53, the RS-485 OEM 1601) against stubs/interface/dev_sc1504.py, through MainView's path:
    /// catalogue entry, transmitter read until done, its form.
    /// </summary>
    public class SC1504StandIn : IDisposable
    {
        readonly StandIn standIn;
        /// <summary>
        /// Forms timers tick only while a message loop runs, so both handlers fire inside Pump,
        /// DoEvents or a modal dialog's own loop.
        /// </summary>
        readonly Timer receive = new Timer { Interval = 20 };
        // The command channel on a timer of its own: updateLabel waits there for the 9600 answer.
        readonly Timer command = new Timer { Interval = 20 };
        /// <summary>The texts of the message boxes the program showed (each answered with OK).</summary>
        public static readonly List<string> Shown = new List<string>();
        /// <summary>What the user does in the custom table dialog when the program opens it.</summary>
        public static Action<DialogTabel> OnTable;
        /// <summary>The file name the user types in the program's save dialog (then presses Save).</summary>
        public static string SaveAs;

        /// <summary>
        /// Order matters here. The environment password (the one Write sends as 1234) is set first,
        /// and any earlier connection is torn down. The port name goes both to Module1 and to
        /// FormCommunication's private field. The static hooks are cleared just before the timers
        /// start, so no tick acts on a previous test's settings.
        /// </summary>
        public SC1504StandIn(string play, string identity = "NEW_TRA_01")
        {
            Environment.SetEnvironmentVariable("SC1504_PASSWORD", "1234");
            Reset();
            standIn = new StandIn(identity, play);
            Module1.ComPortNameText = StandIn.Port;          // as FormCommunication_Load would
            // If the private field is renamed, GetField returns null and SetValue throws.
            typeof(FormCommunication).GetField("ComPortName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(FormCommunication.Default, StandIn.Port);
            Module1.Password = "";
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            // SimpleIoc.Default is process-wide, so the brand service is registered only if an
            // earlier instance has not already done it.
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<global::MineTra.Services.IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<global::MineTra.Services.IBrandService, global::MineTra.Services.BrandService>();
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
            FormCommunication.Default.SendCommand("Symeza USB On");
            // Timer_500 is turned off so only this class's timers drive the channels.
            FormCommunication.Default.Timer_500.Enabled = false;
            // Mono's SerialPort raises no DataReceived: the message loop calls the channels' handlers.
            receive.Tick += (s, e) =>
            {
                // Each channel handler is called whether or not data arrived.
                // InvalidOperationException, which SerialPort throws when a port is not open, is
                // swallowed so an idle channel does not end the tick.
                try { FormCommunication.Default.Serialport_DataReceived_RS232_9600(null, null); } catch (InvalidOperationException) { }
                try { FormCommunication.Default.Serialport_DataReceived_RS485(null, null); } catch (InvalidOperationException) { }
                // The modal forms are copied with ToArray first, since answering one can close it
                // and change OpenForms during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    if (form is DialogTabel dialog && OnTable != null)
                    {
                        // The dialog is handed over on every tick while OnTable is set, so a
                        // handler meant to act once must clear OnTable itself.
                        OnTable(dialog);
                        continue;
                    }
                    // A file dialog is recognised as a form type nested in CommonDialog. Its
                    // owning FileDialog comes from the private owner field, and its name box and
                    // Save button are reached by reflection. SaveAs is cleared before the click,
                    // so a name serves one dialog only.
                    if (SaveAs != null && form.GetType().DeclaringType == typeof(CommonDialog))
                    {
                        var files = (FileDialog)StandIn.Field(form, "owner");
                        Func<string, object> part = name => typeof(FileDialog).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(files);
                        ((ComboBox)part("fileNameComboBox")).Text = SaveAs;
                        SaveAs = null;
                        ((Button)part("openSaveButton")).PerformClick();
                        continue;
                    }
                    // Any other modal form is treated as a message box. Its text comes from
                    // msgbox_text when the type has that field, otherwise from its title, and
                    // setting DialogResult closes it as if OK were pressed.
                    Shown.Add(form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
                    form.DialogResult = DialogResult.OK;
                }
            };
            command.Tick += (s, e) =>
            {
                var port = (System.IO.Ports.SerialPort)StandIn.Field(FormCommunication.Default, "Serialport");
                // updateLabel is called only once at least 11 bytes are waiting on the command
                // port, not on every tick.
                if (port != null && port.IsOpen && port.BytesToRead >= 11)
                    FormCommunication.Default.updateLabel();   // a connect's answer: the device text
            };
            Shown.Clear();
            OnTable = null;
            SaveAs = null;
            receive.Start();
            command.Start();
        }

        /// <summary>No connection left over from another test: ports closed, no connect running.</summary>
        static void Reset()
        {
            // Timer_500 is stopped before the ports close; the answer buffers, the connected
            // device text and the ID and history flags are then reset.
            FormCommunication.Default.Timer_500.Enabled = false;
            FormCommunication.Default.Close_RS232_9600_Comport();
            FormCommunication.Default.Close_RS485_Comport();
            FormCommunication.Default.CloseComport();
            FormCommunication.AnswerFrom_9600_Port = FormCommunication.AnswerFrom_RS485_Port = "";
            Module1.ConnectedDeviceText = "";
            Module1.AskForId = true;
            Module1.ReadHistory = false;
        }

        public void Dispose()
        {
            // The timers are disposed first so no tick touches a port after Reset closes it; the
            // StandIn device is disposed last.
            receive.Dispose();
            command.Dispose();
            Reset();
            standIn.Dispose();
        }

        protected static Transmitter Entry(string deviceId)
        {
            // Every XML file in Configurations/Transmitters beside the test assembly is
            // deserialised. The first entry whose non-blank DeviceId is a prefix of the requested
            // id wins, so "G2_IPAQ_C/R330" would also match a shorter id that starts it. Among
            // several matches, GetFiles order decides, and First throws if none match.
            var serializer = new XmlSerializer(typeof(Transmitter));
            // CodeBase is a URI, so it goes through Uri.LocalPath to become a directory path.
            string dir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(SC1504StandIn).Assembly.CodeBase).LocalPath), "Configurations", "Transmitters");
            return Directory.GetFiles(dir, "*.xml").Select(f => { using (var s = File.OpenRead(f)) return (Transmitter)serializer.Deserialize(s); })
                .First(t => !string.IsNullOrWhiteSpace(t.DeviceId) && deviceId.StartsWith(t.DeviceId));
        }

        /// <summary>MainView's path: catalogue entry, transmitter, read polled until done.</summary>
        public static T Read<T>(string deviceId, out CommunicationStatus status) where T : TransmitterBase
        {
            // The catalogue entry gives the transmitter type, looked up by name in the program's
            // assembly and built with an empty name. Module1.transmitterName is set before
            // construction.
            var entry = Entry(deviceId);
            Module1.transmitterName = entry.Name;
            var t = (T)Activator.CreateInstance(typeof(FormTransmitter).Assembly.GetType(entry.Type), "");
            t.InitReadFromTransmitter();
            status = Until(t.TryReadFromTransmitter);
            return t;
        }

        /// <summary>Runs the message loop and polls until the step leaves Wait, or 5 s.</summary>
        public static CommunicationStatus Until(Func<CommunicationStatus> step)
        {
            // Starting from Wait makes step run on the first check.
            var s = CommunicationStatus.Wait;
            // The condition short-circuits: once s has left Wait, step is no longer called, so a
            // finished job is not polled again.
            StandIn.Pump(() => s != CommunicationStatus.Wait || (s = step()) != CommunicationStatus.Wait);
            return s;
        }

        /// <summary>The job ended with Done and without a message box.</summary>
        public static void Done(CommunicationStatus status) =>
            Assert.True(status == CommunicationStatus.Done && Shown.Count == 0, string.Join(" | ", new[] { status.ToString() }.Concat(Shown).Concat(status == CommunicationStatus.Done ? new string[0]
                : new[] { "last answer " + (FormCommunication.AnswerFrom_9600_Port + FormCommunication.AnswerFrom_RS485_Port).Replace('\u0002', '<').Replace('\u0003', '>').Replace('\u0004', '.') })));

        /// <summary>MainView's write of the form's transmitter, with the password the user gave.</summary>
        public static void Write(FormTransmitter form)
        {
            // This is the password the device was started with. A status other than Done from
            // InitWriteToTransmitter goes straight to the check; Done is polled until the write
            // completes.
            Module1.Password = "1234";
            var written = form.Transmitter;
            var status = written.InitWriteToTransmitter();
            if (status == CommunicationStatus.Done)
                status = Until(written.TryWaitForWriteComplete);
            Done(status);
        }

        /// <summary>The form MainView hosts for the transmitter, shown in a host window (its Load runs).</summary>
        public static T Show<T>(TransmitterBase t, string deviceId) where T : FormTransmitter
        {
            // The control type comes from the same catalogue entry as the read. Disposing the form
            // also disposes its host window. DoEvents lets Load run before the test reads any
            // control.
            var form = (T)Activator.CreateInstance(typeof(FormTransmitter).Assembly.GetType(Entry(deviceId).ControlType), t);
            var host = new Form { Size = new System.Drawing.Size(1200, 700) };   // as MainView's WindowsFormsHost
            host.Controls.Add(form);
            form.Dock = DockStyle.Fill;
            form.Disposed += (s, e) => host.Dispose();
            host.Show();
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>The jobs, family by family (families whose path is the same share a test).</summary>
    [Collection("Interface stand-in")]
    public class SC1504Tests
    {
        /// <summary>play, catalogue device id, product id the stand-in reports</summary>
        public static IEnumerable<object[]> Families => new[]
        {
            new object[] { "C230", "IPAQ_C/R230", "IPAQ C230" }, new object[] { "C310", "IPAQ_C/R310", "IPAQ C310" },
            new object[] { "C330", "IPAQ_C/R330", "IPAQ C330" }, new object[] { "TT33", "TT_33_C/R", "TT 33 C" },
            new object[] { "C330G2", "G2_IPAQ_C/R330", "IPAQ C330" }, new object[] { "TT33G2", "G2_TT_33_C/R", "TT 33 C" },
            new object[] { "C450", "IPAQ_C/R450", "IPAQ C450" }, new object[] { "C530", "IPAQ_C/R530", "IPAQ C530" },
            new object[] { "TT53", "TT_53_C/R", "TT 53 C" }, new object[] { "1601", "PT1003W", "OEM 1601" },
        };

        /// <summary>
        /// The 1601 is started under its own identity; every other family shares one.
        /// </summary>
        internal static SC1504StandIn Play(string play) => new SC1504StandIn(play, play == "1601" ? "PT1003W_01" : "NEW_TRA_01");

        /// <summary>
        /// Reads a field of the form's runtime type and casts it to Control; fields declared
        /// privately on a base class are not reachable this way.
        /// </summary>
        internal static Control Get(Form form, string control) =>
            (Control)form.GetType().GetField(control, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);

        internal static string Text(Form form, string control) => Get(form, control).Text;

        /// <summary>Validates the form as its timer does; the names of the controls marked in error.</summary>
        internal static string Errors(FormTransmitter form)
        {
            form.ValidateChildren();
            // errorControls is declared on FormValidated, so it is read through that type. The
            // result joins name=text pairs with spaces, e.g. "TextBoxRangeUpper=5000"; an empty
            // string means no control is marked.
            var marked = (List<Control>)typeof(FormValidated).GetField("errorControls", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
            return string.Join(" ", marked.Select(c => c.Name + "=" + c.Text));
        }

        [Theory]
        [InlineData("C230", "IPAQ_C/R230")] [InlineData("C310", "IPAQ_C/R310")] [InlineData("C330", "IPAQ_C/R330")]
        [InlineData("TT33", "TT_33_C/R")] [InlineData("C330G2", "G2_IPAQ_C/R330")] [InlineData("TT33G2", "G2_TT_33_C/R")]
        [InlineData("C450", "IPAQ_C/R450")] [InlineData("C530", "IPAQ_C/R530")] [InlineData("TT53", "TT_53_C/R")]
        [InlineData("G2NEW", "G2_IPAQ_C/R330")]     // a type the read-ID list lacks: the manufacturer id decides
        [InlineData("1601", "005B")]                // RS-485: the manufacturer id the catalogue's private label names
        public void Identified(string play, string expected)
        {
            // The 1601 is identified over RS-485 and yields the manufacturer id; the other
            // families go through the 330 read and yield a catalogue device id.
            using (Play(play))
                Assert.Equal(expected, play == "1601" ? global::MineTra._330.SC1504.Read_1601_IdFromDevice() : global::MineTra._330.SC1504.Read_330_IdFromDevice());
        }

        /// <summary>Edits tag and range in the form, writes with the cached password, reads back.</summary>
        [Theory, MemberData(nameof(Families))]
        public void WrittenAndReadBack(string play, string deviceId, string product)
        {
            using (Play(play))
            {
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                SC1504StandIn.Done(status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    Get(form, "TextTag").Text = "Boiler 3";
                    Get(form, "TextBoxRangeUpper").Text = "150";
                    Assert.Equal("", Errors(form));
                    SC1504StandIn.Write(form);
                }
                // A new read builds a new transmitter, so the checked values come from the device,
                // not from the edited object.
                t = SC1504StandIn.Read<TransmitterBase>(deviceId, out status);
                SC1504StandIn.Done(status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    Assert.Equal("Boiler 3", Text(form, "TextTag"));
                    Assert.Equal("150", Text(form, "TextBoxRangeUpper"));
                    // The configuration counter reads 1 after one write, where ReadAndShown sees 0
                    // on a fresh device.
                    Assert.Equal("1", Text(form, "textConfigurationCounter"));
                    Assert.Equal(product, Text(form, "TextProductId"));
                }
            }
        }

        [Theory, MemberData(nameof(Families))]
        public void ReadAndShown(string play, string deviceId, string product)
        {
            using (Play(play))
            {
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                SC1504StandIn.Done(status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    // These are the device's starting values, which the other tests edit from.
                    Assert.Equal("0", Text(form, "TextBoxLowerRange"));
                    Assert.Equal("100", Text(form, "TextBoxRangeUpper"));
                    Assert.Equal("Tag", Text(form, "TextTag"));
                    Assert.Equal(product, Text(form, "TextProductId"));
                    Assert.Equal("0", Text(form, "textConfigurationCounter"));
                }
            }
        }

        /// <summary>An upper range over the sensor's limit is marked and keeps the form invalid.</summary>
        [Theory, MemberData(nameof(Families))]
        public void OutOfRangeEditIsRefused(string play, string deviceId, string product)
        {
            using (Play(play))
            {
                // The read status is not checked, only validation: the form starts clean, then an
                // upper range of 5000 and a blank upper range are both marked.
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    Assert.Equal("", Errors(form));
                    Get(form, "TextBoxRangeUpper").Text = "5000";
                    Assert.Equal("TextBoxRangeUpper=5000", Errors(form));
                    Assert.False(form.IsValidationOk);
                    Get(form, "TextBoxRangeUpper").Text = "";
                    Assert.Equal("TextBoxRangeUpper=", Errors(form));
                }
            }
        }

        /// <summary>A wrong cached password is refused (0A) and nothing is written.</summary>
        [Theory, MemberData(nameof(Families))]
        public void WrongPasswordIsRefused(string play, string deviceId, string product)
        {
            using (Play(play))
            {
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    Get(form, "TextTag").Text = "Boiler 3";
                    Assert.Equal("", Errors(form));
                    // 9999 differs from the device's password, so the write must fail at once with
                    // the message recorded.
                    Module1.Password = "9999";
                    Assert.Equal(CommunicationStatus.ErrorState, form.Transmitter.InitWriteToTransmitter());
                    Assert.Equal(new[] { "Invalid password" }, SC1504StandIn.Shown);
                }
                // Shown is cleared before the second read so that read starts without the earlier
                // message. The tag still reading Tag shows nothing was written.
                SC1504StandIn.Shown.Clear();
                t = SC1504StandIn.Read<TransmitterBase>(deviceId, out status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                    Assert.Equal("Tag", Text(form, "TextTag"));
            }
        }

        /// <summary>MainView's Save and Open: version and transmitter (BinaryFormatter), then the JSON export.</summary>
        [Theory, MemberData(nameof(Families))]
        public void ProjectFileKeepsTheValues(string play, string deviceId, string product)
        {
            // The file is deleted in finally even when the device or an assert fails.
            string file = Path.GetTempFileName();
            try
            {
                using (Play(play))
                {
                    var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                    TransmitterBase opened;
                    using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                    {
                        Get(form, "TextTag").Text = "Boiler 3";
                        Assert.Equal("", Errors(form));
                        opened = SavedAndOpened(form, file);
                    }
                    // The opened object must have the same transmitter type and fill a new form
                    // with the edited tag and the unchanged upper range of 100.
                    Assert.Equal(t.GetType(), opened.GetType());
                    using (var form = SC1504StandIn.Show<FormTransmitter>(opened, deviceId))
                    {
                        Assert.Equal("Boiler 3", Text(form, "TextTag"));
                        Assert.Equal("100", Text(form, "TextBoxRangeUpper"));
                    }
                    string json = File.ReadAllText(file, System.Text.Encoding.UTF8);
                    // Substring starts at the first occurrence of the marker, so the tag must
                    // appear from there on; a missing marker gives IndexOf -1 and Substring
                    // throws.
                    Assert.Contains("Boiler 3", json.Substring(json.IndexOf("\u001e\u001e\u001e\u001e\u001e\u001e\u001e\n")));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>MainView's Save (version and transmitter with BinaryFormatter, then the JSON export) and Open.</summary>
        internal static TransmitterBase SavedAndOpened(FormTransmitter form, string file)
        {
            // Writes the version, the transmitter and then the JSON export into one stream.
            // Reading must take the objects in the same order: the version is deserialised and
            // discarded, and the JSON after the transmitter is not read.
            using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, new Version(3, 0));
                formatter.Serialize(stream, form.Transmitter);
                global::MineTra.Utilities.ExportJson.SaveTransmitterJson(stream, form);
            }
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                var formatter = new BinaryFormatter();
                formatter.Deserialize(stream);
                return (TransmitterBase)formatter.Deserialize(stream);
            }
        }

        /// <summary>The protocol page draws the transmitter's values: another tag gives another page.</summary>
        [Theory, MemberData(nameof(Families))]
        public void ProtocolPageShowsTheValues(string play, string deviceId, string product)
        {
            using (Play(play))
            {
                var t = SC1504StandIn.Read<TransmitterBase>(deviceId, out var status);
                // The page is drawn before the form opens, so it reflects only the read values.
                string first = Page(t);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, deviceId))
                {
                    Get(form, "TextTag").Text = "Boiler 3";
                    Assert.Equal("", Errors(form));
                    // form.Transmitter gives back the edited transmitter, which the second page is
                    // drawn from.
                    t = form.Transmitter;
                }
                Assert.NotEqual(first, Page(t));
            }
        }

        static string Page(TransmitterBase t)
        {
            // Draws on an 850 by 1100 white bitmap with margins inset by 100, calling the private
            // print handler directly. The PNG bytes come back as Base64 so two renderings compare
            // as strings.
            using (var sheet = new System.Drawing.Bitmap(850, 1100))
            using (var g = System.Drawing.Graphics.FromImage(sheet))
            {
                g.Clear(System.Drawing.Color.White);
                StandIn.Call(t, "OnPrintProtocolPage", t.PrintDocument, new System.Drawing.Printing.PrintPageEventArgs(g,
                    new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), t.PrintDocument.DefaultPageSettings));
                using (var png = new MemoryStream())
                {
                    sheet.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    return Convert.ToBase64String(png.ToArray());
                }
            }
        }

        /// <summary>
        /// Invokes an event handler by name with a null sender.
        /// </summary>
        internal static void Click(Form form, string handler) =>
            form.GetType().GetMethod(handler, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>Form_330: a linearisation table edited in DialogTabel is written (43) and read back (44).</summary>
        [Fact]
        public void CustomTableWrittenAndReadBack330()
        {
            using (Play("C330"))
            {
                var t = SC1504StandIn.Read<Transmitter_330>("IPAQ_C/R330", out var status);
                using (var form = SC1504StandIn.Show<FormTransmitter>(t, "IPAQ_C/R330"))
                {
                    ((ComboBox)Get(form, "comboBoxSensors")).SelectedIndex = 21;     // Lin table; Resistance
                    // OnTable clears itself before filling the table, because the receive timer
                    // hands the open dialog over on each tick. The save handler is called directly
                    // and sets the dialog's result, so buttonEditTabel_Click can return.
                    SC1504StandIn.OnTable = dialog =>
                    {
                        SC1504StandIn.OnTable = null;
                        var data = (System.Data.DataTable)dialog.DataGridViewCustomTab.DataSource;
                        data.Rows.Add("100", "0");
                        data.Rows.Add("119.4", "50");
                        data.Rows.Add("138.5", "100");
                        StandIn.Call(dialog, "buttonSaveTabel_Click", dialog.buttonSaveTabel, EventArgs.Empty);
                    };
                    Click(form, "buttonEditTabel_Click");
                    Assert.Equal("", Errors(form));
                    Module1.Password = "1234";
                    // The write is checked straight from InitWriteToTransmitter, without polling.
                    SC1504StandIn.Done(form.Transmitter.InitWriteToTransmitter());
                }
                t = SC1504StandIn.Read<Transmitter_330>("IPAQ_C/R330", out status);
                SC1504StandIn.Done(status);
                Assert.True(t.My330.SensorType > 200);
                var rows = t.My330.MainCustomTabel.MyCustomTabel.Rows;
                Assert.Equal(3, rows.Count);
                // The cell is read with the invariant culture so 119.4 parses the same whatever
                // the machine's culture.
                Assert.Equal(119.4m, Convert.ToDecimal(rows[1][0], System.Globalization.CultureInfo.InvariantCulture));
                Assert.Equal(50m, Convert.ToDecimal(rows[1][1], System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Transmitter_330's write of a table sensor whose table has an empty cell ends as an error.</summary>
        [Fact]
        public void CustomTableThatCannotBeBuiltFailsTheWrite330()
        {
            using (Play("C330"))
            {
                var t = SC1504StandIn.Read<Transmitter_330>("IPAQ_C/R330", out var status);
                // A table sensor is set on the read model, and a row with an empty second cell is
                // added through two default-named columns. With the password on both Module1 and
                // the model, the write must end in ErrorState.
                t.My330.SensorType = 203;
                var data = t.My330.MainCustomTabel.MyCustomTabel;
                data.Columns.Add();
                data.Columns.Add();
                data.Rows.Add("100", "");
                Module1.Password = t.My330.Password = "1234";
                Assert.Equal(CommunicationStatus.ErrorState, t.InitWriteToTransmitter());
            }
        }
    }
}
