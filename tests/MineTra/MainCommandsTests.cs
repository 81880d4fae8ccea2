using System;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using Microsoft.Win32;
using MineTra;
using MineTra.Properties;
using MineTra.Services;
using MineTra.Transmitters;
using MineTra.Utilities;
using MineTra.ViewModels;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The main window's commands (MainView, WPF) followed through the classes they reach that run
    /// without WPF, with the services registered as App.OnStartup registers them; and the Windows
    /// Forms start (FormConfiSoft).
    /// </summary>
    [Collection("Interface stand-in")]
    public class MainCommandsTests
    {
        static readonly Assembly Program = typeof(FormTransmitter).Assembly;

        static MainCommandsTests()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            if (!SimpleIoc.Default.IsRegistered<IBrandService>()) SimpleIoc.Default.Register<IBrandService, BrandService>();
            if (!SimpleIoc.Default.IsRegistered<ITransmitterService>()) SimpleIoc.Default.Register<ITransmitterService, TransmitterService>();
            if (!SimpleIoc.Default.IsRegistered<IAppSettings>()) SimpleIoc.Default.Register<IAppSettings, AppSettings>();
        }

        /// <summary>The unit the program's default gives (a saved setting reads empty under Mono).</summary>
        public MainCommandsTests() => Settings.Default.CurrentTemperatureUnit = "°C";

        /// <summary>
        /// Left to their own tests: Form_1601 asks IBrandService for WPF brushes while it is built,
        /// and the C220/C520 family's project file and print are tested in C220Tests.
        /// </summary>
        static readonly string[] NotHere = { "MineTra.Form_1601", "MineTra.Form220" };

        static string Here => Path.GetDirectoryName(new Uri(typeof(MainCommandsTests).Assembly.CodeBase).LocalPath);

        static string Stubs(string folder)
        {
            string dir = Here;
            while (!Directory.Exists(Path.Combine(dir, "stubs", folder))) dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "stubs", folder);
        }

        /// <summary>
        /// The catalogue as App.OnStartup loads it, from the program's folder (Application.StartupPath:
        /// the runner sits beside the tests and the catalogue copied there).
        /// </summary>
        static ITransmitterService LoadCatalogue()
        {
            var catalogue = ServiceLocator.Current.GetInstance<ITransmitterService>();
            if (!catalogue.Transmitters.Any())
                Assert.True(catalogue.LoadAsync().Result);
            return catalogue;
        }

        [Fact]
        public void StartLoadsTheCatalogueAndGivesTheBrandsNameTitleAndProjectFilter()
        {
            var catalogue = LoadCatalogue();
            Assert.Equal(23, catalogue.Transmitters.Count());
            Assert.Equal("C/R230", catalogue.GetTransmitterByDeviceId("IPAQ_C/R230      ").Name);
            Assert.Equal(ExternalConfigSoftware.MinIPAQSoft, catalogue.GetTransmitterByName("MinIPAQ").ExternalSoftware);

            var brand = ServiceLocator.Current.GetInstance<IBrandService>();
            Assert.Equal("Symeza", brand.BrandName);
            Assert.Equal("MineTra", brand.ApplicationTitle);
            // Open and Save hand the filter to a file dialog, which refuses a malformed one.
            using (var dialog = new SaveFileDialog { Filter = brand.ProjectFileFilter })
                Assert.Equal("*.mtr", dialog.Filter.Split('|')[1].Trim());
        }

        [Fact]
        public void AppSettingsKeepTheirValuesAcrossARestart()
        {
            var settings = new AppSettings();
            string port = settings.ManualSerialPort;
            int baud = settings.BaudRate;
            try
            {
                settings.ManualSerialPort = "/dev/ttyUSB77";
                settings.BaudRate = 19200;
                Settings.Default.Reload();   // what the next start reads
                Assert.Equal("/dev/ttyUSB77", new AppSettings().ManualSerialPort);
                Assert.Equal(19200, new AppSettings().BaudRate);
            }
            finally
            {
                settings.ManualSerialPort = port;
                settings.BaudRate = baud;
            }
        }

        /// <summary>
        /// SaveProject writes the version, the transmitter and ExportJson's trailer; OpenProject reads
        /// the version and the transmitter back and shows it by its catalogue entry. Each family's
        /// transmitter is saved from its form as a new project makes them.
        /// </summary>
        [Fact]
        public void EveryFamilysProjectIsSavedAndOpenedAgain()
        {
            var catalogue = LoadCatalogue();
            string file = Path.GetTempFileName();
            try
            {
                foreach (var entry in catalogue.Transmitters.Where(t => !t.ExternalSoftware.HasValue && !NotHere.Contains(t.ControlType)))
                {
                    var transmitter = (TransmitterBase)Activator.CreateInstance(Program.GetType(entry.Type), entry.DisplayName);
                    using (var form = (FormTransmitter)Activator.CreateInstance(Program.GetType(entry.ControlType), transmitter))
                    using (var stream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        var formatter = new BinaryFormatter();
                        formatter.Serialize(stream, new AssemblyInfoResolver(Program).AssemblyVersion);
                        formatter.Serialize(stream, form.Transmitter);
                        Program.GetType("MineTra.Utilities.ExportJson").GetMethod("SaveTransmitterJson").Invoke(null, new object[] { stream, form });
                    }
                    using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var formatter = new BinaryFormatter();
                        Assert.Equal(Program.GetName().Version, (Version)formatter.Deserialize(stream));
                        var opened = (TransmitterBase)formatter.Deserialize(stream);
                        Assert.IsType(transmitter.GetType(), opened);
                        // A form that builds its transmitter from its fields leaves the name empty:
                        // OpenProject then names it by its type.
                        var shown = string.IsNullOrEmpty(opened.Name)
                            ? catalogue.Transmitters.First(t => t.Type == opened.GetType().FullName)
                            : catalogue.GetTransmitterByName(opened.Name);
                        Assert.Equal(entry.ControlType, shown.ControlType);
                        string trailer = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                        Assert.StartsWith("\u001e\u001e\u001e\u001e\u001e\u001e\u001e\n{", trailer);
                        Assert.EndsWith("}\n", trailer);
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>The progress reports and messages of Read, Write and Monitor are resource strings.</summary>
        [Fact]
        public void ProgressReportsAndMessagesReadTheirResourceStrings()
        {
            var resources = Program.GetType("MineTra.My.Resources.Resources");
            foreach (string name in new[] { "Ready", "Connecting", "TransmitterFound", "ReadingConfiguration", "WritingConfiguration",
                "WritingContinue", "WritingContinueName", "ErrorCommunication", "NoTransmitter", "UnknownTransmitter",
                "ConnectICONDevice", "UpdateMineTra", "USBrequires", "WrongTransmitter", "InvalidConfiguration",
                "LoggingInProgress", "OpeningError", "SavingError", "AppAlreadyRunning" })
            {
                var text = (string)resources.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
                Assert.False(string.IsNullOrWhiteSpace(text), name);
            }
            string found = (string)resources.GetProperty("TransmitterFound", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.Contains("C/R230", string.Format(found, "C/R230"));
        }

        /// <summary>Print and Print preview hand the current transmitter's PrintDocument to the dialogs.</summary>
        [Fact]
        public void EveryFamilysTransmitterPrintsItsProtocolPage()
        {
            var catalogue = LoadCatalogue();
            foreach (var entry in catalogue.Transmitters.Where(t => t.IsNewProjectSupported && !t.ExternalSoftware.HasValue && !NotHere.Contains(t.ControlType)))
            {
                var transmitter = (TransmitterBase)Activator.CreateInstance(Program.GetType(entry.Type), entry.DisplayName);
                using (var form = (FormTransmitter)Activator.CreateInstance(Program.GetType(entry.ControlType), transmitter))
                {
                    // Mono's print controllers want an installed printer: the page is drawn as the
                    // preview does, on a bitmap of an A4 page.
                    using (var page = new System.Drawing.Bitmap(827, 1169))
                    using (var graphics = System.Drawing.Graphics.FromImage(page))
                    {
                        graphics.Clear(System.Drawing.Color.White);
                        var args = new PrintPageEventArgs(graphics, new System.Drawing.Rectangle(100, 100, 627, 969),
                            new System.Drawing.Rectangle(0, 0, 827, 1169), new PageSettings());
                        typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(form.Transmitter.PrintDocument, new object[] { args });
                        bool drawn = false;
                        for (int y = 0; y < page.Height && !drawn; y += 2)
                            for (int x = 0; x < page.Width && !drawn; x += 2)
                                drawn = page.GetPixel(x, y).ToArgb() != -1;
                        Assert.True(drawn, entry.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Select port: SelectSerialPortViewModel lists Icon.GetPortNames(true, 0x0403, 0x6001) and
        /// stores the chosen one as ManualSerialPort, which IsModemFound then finds attached. (The view
        /// model itself hands its list to WPF's dispatcher, which Mono lacks.)
        /// </summary>
        [Fact]
        public void SelectPortListsTheFtdiPortOfTheKitAndKeepsTheChoice()
        {
            var settings = ServiceLocator.Current.GetInstance<IAppSettings>();
            string saved = settings.ManualSerialPort;
            using (new StandIn("USB       "))
            try
            {
                var ports = Icon.GetPortNames(true, 0x0403, 0x6001);
                Assert.Contains(StandIn.Port, ports);
                settings.ManualSerialPort = ports.Single(p => p == StandIn.Port);
                Assert.True(new AppSettings().IsModemFound);
                Assert.Equal(StandIn.Port, Icon.GetPortNameBySerial());
            }
            finally
            {
                settings.ManualSerialPort = saved;
            }
        }

        /// <summary>
        /// Help (ShowGeneralHelp) opens Help\en\Help.chm beside the program, where the build copies
        /// it; a compiled help file starts with "ITSF".
        /// </summary>
        [Fact]
        public void HelpFindsTheCompiledHelpFileBesideTheProgram()
        {
            string path = Application.StartupPath + "\\Help\\en\\Help.chm";
            Assert.True(File.Exists(path), path);
            Assert.Equal("ITSF", Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 4));
        }

        /// <summary>
        /// Closing the main form runs FormCommunication's exit sequence, which lets its ports go for
        /// good (the program ends next); each test gets a FormCommunication of its own.
        /// </summary>
        static FormCommunication NewCommunication()
        {
            typeof(FormCommunication).GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            return FormCommunication.Default;
        }

        static FormConfiSoft NewMainForm()
        {
            NewCommunication();
            typeof(FormConfiSoft).GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var main = FormConfiSoft.Default;
            main.Timer1.Enabled = false;   // its tick shows FormCommunication, whose Load names a WPF view
            main.Timer2.Enabled = false;
            return main;
        }

        /// <summary>Mono's SerialPort raises no DataReceived: the loop hands each answer line to the form until done().</summary>
        static bool Pump(FormCommunication com, Func<bool> done) => StandIn.Pump(() =>
        {
            var port = (SerialPort)typeof(FormCommunication).GetField("Serialport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(com);
            if (port != null && port.IsOpen && port.BytesToRead >= 11) com.updateLabel();
            return done();
        });

        static string[] Tree(FormConfiSoft main) =>
            main.TreeView1.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Text))).ToArray();

        /// <summary>
        /// FormConfiSoft's tree lists the tools, marking the connected one; Options (FormMineTraOptions,
        /// FormProgramList) keep the unit and the shown tools in the registry for the next start.
        /// </summary>
        [Fact]
        public void FormsStartTreeShowsTheConnectedToolAndOptionsKeepUnitAndToolsInTheRegistry()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Symeza\MineTra", false);
            string device = Module1.ConnectedDeviceText;
            var main = NewMainForm();
            try
            {
                Module1.ConnectedDeviceText = "C220X     ";
                main.Show();
                main.Timer2_Tick(null, EventArgs.Empty);   // the timer's first tick fills the tree and the menu
                Assert.Equal("°C", Registry.GetValue(Module1.MyMineTraString, "myUnit", null));
                Assert.Equal(new[] { "MinIPAQ Soft:Not connected", "201 Soft:Not connected", "220 Soft:C220 / C220X" }, Tree(main));
                Assert.Equal("Start 220 Soft", main.LabelStartProgram.Text);

                main.OptionsToolStripMenuItem.PerformClick();
                var options = FormMineTraOptions.Default;
                options.ComboBoxUnit.Text = "°F";
                options.CheckBoxShowSelected.Checked = true;
                options.ButtonSelect.PerformClick();
                var list = FormProgramList.Default;
                list.CheckBoxShowMinIPAQSoft.Checked = false;
                list.ButtonOK.PerformClick();
                options.ButtonOK.PerformClick();
                Assert.Equal(new[] { "201 Soft:Not connected", "220 Soft:C220 / C220X" }, Tree(main));
                main.Close();

                Module1.myUnit = null;
                Module1.ShowMinIPAQSoft = null;
                main = NewMainForm();
                main.Show();
                main.Timer2_Tick(null, EventArgs.Empty);   // the timer's first tick fills the tree and the menu
                Assert.Equal("°F", Module1.myUnit);
                Assert.Equal(new[] { "201 Soft:Not connected", "220 Soft:C220 / C220X" }, Tree(main));
            }
            finally
            {
                main.Close();
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Symeza\MineTra", false);
                Module1.ShowAllProgram = "True";
                Module1.ShowMinIPAQSoft = "True";
                Module1.Show201Soft = "True";
                Module1.Show220Soft = true;
                Module1.ConnectedDeviceText = device;
            }
        }

        /// <summary>
        /// Start program: the external configuration program for a MinIPAQ (the stand-in in
        /// stubs/configprograms), waited for; 220 Soft opens inside the main form.
        /// </summary>
        [Fact]
        public void StartProgramRunsTheMinIPAQProgramAndOpens220SoftInTheMainForm()
        {
            string device = Module1.ConnectedDeviceText, folder = Module1.StartMapMiniSoft, log = Path.GetTempFileName();
            var main = NewMainForm();
            try
            {
                Module1.StartMapMiniSoft = Stubs("configprograms");
                Environment.SetEnvironmentVariable("CONFIG_PROGRAM_LOG", log);
                Module1.ConnectedDeviceText = "MINIPAQ   ";
                main.Show();
                main.Timer2_Tick(null, EventArgs.Empty);   // the timer's first tick fills the tree and the menu
                Assert.Equal("&Start MinIPAQ Soft", main.StartProgramToolStripMenuItem.Text);
                main.StartProgramToolStripMenuItem.PerformClick();
                Assert.Equal("MINIPAQ.exe started", File.ReadAllText(log).Trim());
                Assert.True(main.Visible);

                Module1.ConnectedDeviceText = "C220X     ";
                main.UpdateTreeView(null, EventArgs.Empty);
                main.StartProgramToolStripMenuItem.PerformClick();
                Assert.True(main.MyForm220SoftStatus);
                Assert.Same(main, Assert.IsType<Form220Soft>(main.MyForm220Soft).MdiParent);
            }
            finally
            {
                main.MyForm220Soft?.Close();
                main.Close();
                Environment.SetEnvironmentVariable("CONFIG_PROGRAM_LOG", null);
                File.Delete(log);
                Module1.StartMapMiniSoft = folder;
                Module1.ConnectedDeviceText = device;
            }
        }

        /// <summary>
        /// Options saved with only some tools shown, and no Show220Soft value yet: the next start
        /// leaves 220 Soft out of the tree.
        /// </summary>
        [Fact]
        public void FormsStartWithSomeToolsSavedAndNo220SoftValueLeaves220SoftOut()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Symeza\MineTra", false);
            Registry.SetValue(Module1.MyMineTraString, "ShowAllProgram", "False");
            Registry.SetValue(Module1.MyMineTraString, "Show201Soft", "True");
            var main = NewMainForm();
            try
            {
                main.Show();
                Assert.False(main.IsDisposed);   // its Load ran through
                main.UpdateTreeView(null, EventArgs.Empty);
                Assert.False(Module1.Show220Soft);
                Assert.DoesNotContain(Tree(main), node => node.StartsWith("220 Soft"));
            }
            finally
            {
                main.Close();
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Symeza\MineTra", false);
                Module1.ShowAllProgram = "True";
                Module1.ShowMinIPAQSoft = "True";
                Module1.Show201Soft = "True";
                Module1.Show220Soft = true;
            }
        }

        /// <summary>220 Soft opened from the main form and closed: Form220Soft.Default is a new form.</summary>
        [Fact]
        public void Closing220SoftOpenedFromTheMainFormLetsDefaultMakeANewOne()
        {
            string device = Module1.ConnectedDeviceText;
            typeof(Form220Soft).GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            var main = NewMainForm();
            try
            {
                Module1.ConnectedDeviceText = "C220X     ";
                main.Show();
                main.Timer2_Tick(null, EventArgs.Empty);   // the timer's first tick fills the tree and the menu
                main.StartProgramToolStripMenuItem.PerformClick();
                var soft = Assert.IsType<Form220Soft>(main.MyForm220Soft);
                soft.Close();
                Assert.True(soft.IsDisposed);
                Assert.False(Form220Soft.Default.IsDisposed);
            }
            finally
            {
                main.Close();
                Module1.ConnectedDeviceText = device;
            }
        }

        /// <summary>Read and Write take an interface whose version has a two-digit part as new enough.</summary>
        [Fact]
        public void InterfaceVersionWithATwoDigitPartIsNewerThanAOneDigitMinimum()
        {
            var entry = new Transmitter { MinUSBVersionRequired = "1.9.00" };
            Assert.True(entry.IsUSBVersionSupported("V  1.10.00E"));
            Assert.False(entry.IsUSBVersionSupported("V  1.8.99E"));
        }

        /// <summary>
        /// Connect and Disconnect of FormConfiSoft through FormCommunication with the interface
        /// stand-in; closing the main form runs FormCommunication's exit sequence (as MainView's
        /// Exit does), which lets the interface go idle.
        /// </summary>
        [Fact]
        public void FormsStartConnectsDisconnectsAndExitsThroughTheInterface()
        {
            var main = NewMainForm();
            var com = FormCommunication.Default;
            using (new StandIn("MINIPAQ   "))
            {
                ConnectTests.StartInterface(com);
                main.Show();
                main.Timer2_Tick(null, EventArgs.Empty);   // the timer's first tick fills the tree and the menu

                Module1.ConnectedDeviceText = string.Empty;
                main.ButtonConnect.PerformClick();
                Assert.True(Pump(com, () => !string.IsNullOrEmpty(Module1.ConnectedDeviceText)));
                main.Timer2_Tick(null, EventArgs.Empty);
                Assert.Equal("MINIPAQ   ", main.LabelConnectedDeviceMain.Text);
                Assert.Equal("MinIPAQ Soft:MINIPAQ", Tree(main)[0]);

                main.ButtonDisconnect.PerformClick();
                main.Timer2_Tick(null, EventArgs.Empty);
                Assert.Equal("MinIPAQ Soft:Not connected", Tree(main)[0]);

                main.Close();
                Assert.Null(typeof(FormCommunication).GetField("Serialport", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(com));
                Assert.True(StandIn.Pump(() => Task.Run(() => Icon.CheckKeepalive(StandIn.Port)).Result));
            }
        }

        /// <summary>
        /// About: AboutViewModel shows the entry assembly's product, version and copyright (MineTra.exe
        /// in the WPF start, the runner here) and the interface's version and port once
        /// FormCommunication has them (a connect with no transmitter asks the interface its version).
        /// </summary>
        [Fact]
        public void AboutShowsTheProgramAndTheInterfacesVersionAndPort()
        {
            var com = NewCommunication();
            using (new StandIn("USB       "))
            {
                ConnectTests.StartInterface(com);
                com.ButtonConnect_Click(null, EventArgs.Empty);   // MainView.ConnectAsync
                Assert.True(Pump(com, () => com.LabelVersionConfigurationKit.Text == "V  1.2.07E"));
                var about = new AboutViewModel();
                var entry = Assembly.GetEntryAssembly();
                Assert.Equal(entry.GetCustomAttribute<AssemblyProductAttribute>().Product, about.Product);
                Assert.Equal(entry.GetName().Version.ToString(), about.Version);
                Assert.Equal(entry.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, about.Copyright);
                Assert.Equal($"Configuration kit version: V  1.2.07E (port {StandIn.Port})", about.ConfigurationKitVersion);
                com.ButtonDisConnect_Click(null, EventArgs.Empty);
            }
        }
    }
}
