using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using MineTra;
using MineTra._330;
using MineTra.Services;
using MineTra.Transmitters;
using MineTra.Utilities;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// Connecting through the USB interface (stubs/interface/interface.py) and identifying the
    /// transmitter behind it (stubs/interface/dev_sc1504.py): the port search of Utilities.Icon,
    /// FormCommunication's connect, identity, version, disconnect and exit, SC1504's id reads and the
    /// catalogue of TransmitterService, joined as MainView joins them.
    /// </summary>
    [Collection("Interface stand-in")]
    public class ConnectTests : IDisposable
    {
        StandIn standIn;
        // Mono's SerialPort raises no DataReceived: the message loop calls the form's handlers as the
        // events would (the command channel's once a whole identity line waits). Two timers, as a
        // timer does not tick again inside its own tick (updateLabel waits there for the 9600 answer).
        readonly Timer commandReceived = new Timer { Interval = 20 };
        readonly Timer channelReceived = new Timer { Interval = 20 };
        // A message box the program opens is closed and kept, so that a test fails instead of waiting.
        readonly Timer dialogs = new Timer { Interval = 50 };
        readonly System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string>();

        static FormCommunication Com => FormCommunication.Default;

        public ConnectTests()
        {
            // After an exit (another test closed the main form) the program would have ended: start afresh.
            if (Port(Com, "Serialport") == null)
                typeof(FormCommunication).GetField("defaultInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            commandReceived.Tick += (s, e) =>
            {
                var command = Port(Com, "Serialport");
                if (command != null && command.IsOpen && command.BytesToRead >= 11)
                    Com.updateLabel();
            };
            channelReceived.Tick += (s, e) =>
            {
                if (Port(Com, "RS232_9600Port") is SerialPort p9600 && p9600.IsOpen && p9600.BytesToRead > 0)
                    Com.Serialport_DataReceived_RS232_9600(null, null);
                if (Port(Com, "RS485_Port") is SerialPort p485 && p485.IsOpen && p485.BytesToRead > 0)
                    Com.Serialport_DataReceived_RS485(null, null);
            };
            dialogs.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    shown.Add(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) as string ?? box.Text);
                    box.Close();
                }
            };
            commandReceived.Start();
            channelReceived.Start();
            dialogs.Start();
        }

        static readonly FieldInfo ComPortName = typeof(FormCommunication).GetField("ComPortName", BindingFlags.NonPublic | BindingFlags.Instance);

        static SerialPort Port(FormCommunication com, string name) =>
            (SerialPort)typeof(FormCommunication).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(com);

        /// <summary>Starts the interface and sets the form up as FormCommunication_Load does.</summary>
        void Start(string identity, string play = null, FormCommunication com = null)
        {
            standIn = standIn ?? new StandIn(identity, play);
            StartInterface(com ?? Com);
        }

        /// <summary>Sets FormCommunication up on the interface stand-in as FormCommunication_Load does (it names a WPF view).</summary>
        internal static void StartInterface(FormCommunication com)
        {
            Module1.ComPortNameText = StandIn.Port;
            ComPortName.SetValue(com, StandIn.Port);
            Module1.BaudrateGlobal = global::MineTra.Properties.Settings.Default.BaudRate;
            com.SendCommand("Symeza USB On");
            com.Timer_500.Enabled = false;
        }

        /// <summary>MainView.ConnectAsync: connect and wait for the device text.</summary>
        void Connect()
        {
            Module1.ConnectedDeviceText = string.Empty;
            Com.ButtonConnect_Click(this, EventArgs.Empty);
            StandIn.Pump(() => !string.IsNullOrEmpty(Module1.ConnectedDeviceText));
        }

        /// <summary>Whether the interface sends its keep-alive (it is idle), asked until it does or 5 s.</summary>
        static bool KeepAlive() => StandIn.Pump(() => Task.Run(() => Icon.CheckKeepalive(StandIn.Port)).Result);

        /// <summary>The catalogue as MainView loads it (LoadAsync reads the folder beside the program).</summary>
        static ITransmitterService Catalogue()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            if (!SimpleIoc.Default.IsRegistered<IBrandService>())
                SimpleIoc.Default.Register<IBrandService, BrandService>();
            ITransmitterService service = new TransmitterService();
            Assert.True(service.LoadAsync().Result);
            return service;
        }

        public void Dispose()
        {
            commandReceived.Dispose();
            channelReceived.Dispose();
            dialogs.Dispose();
            Com.Timer_500.Enabled = false;
            Com.Close_RS232_9600_Comport();
            Com.CloseRS485Comport();
            Com.CloseComport();
            standIn?.Dispose();
            ComPortName.SetValue(Com, "");
            Assert.Empty(shown);
        }

        // ---- the interface's port

        [Fact]
        public void InterfacePortIsFoundByRegistryKeepAliveAndVersion()
        {
            standIn = new StandIn();
            var ports = Icon.GetPortNames(true, 0x403, 0x6001);
            Assert.Contains(StandIn.Port, ports);
            Assert.Equal(StandIn.Port, Task.Run(() => Icon.ScanPortsAsync(ports)).Result);
            Assert.Equal("1.2.07", Icon.QueryVersion(StandIn.Port, 6));

            // once in session the interface sends no keep-alive: a port that answers nothing is passed over
            Start("PT1003W_01");
            Assert.Null(Task.Run(() => Icon.ScanPortsAsync(ports)).Result);
        }

        // ---- connect

        [Fact]
        public void ConnectGivesTheIdentityOfTheDevice()
        {
            Start("PT1003W_01");
            Connect();
            Assert.Equal("PT1003W_01", Module1.ConnectedDeviceText);
            Assert.Equal("PT1003W_01", Com.LabelConnectedDevice.Text);
            Assert.False(Com.Timer_500.Enabled);
        }

        /// <summary>A receive event queued when the port was closed (CloseComport) reads nothing and throws nothing.</summary>
        [Fact]
        public void AReceiveQueuedBeforeThePortClosedLeavesTheDeviceText()
        {
            Com.LabelConnectedDevice.Text = "PT1003W_01";
            Com.updateLabel();
            Assert.Equal("PT1003W_01", Com.LabelConnectedDevice.Text);
        }

        // ---- identify the transmitter

        [Fact]
        public void NewTransmitterIsIdentifiedByItsReadId()
        {
            Start("NEW_TRA_01", "C230");
            Module1.AskForId = true;   // as the program starts, and as each answer leaves it
            Connect();
            Assert.Equal("IPAQ_C/R230", Module1.ConnectedDeviceText);
            Assert.True(Module1.AskForId);
        }

        [Fact]
        public void ReconnectWithoutIdLeavesTheInterfaceIdentity()
        {
            Start("NEW_TRA_01", "C230");
            Module1.AskForId = false;  // as the forms' monitors reconnect
            Connect();
            Assert.Equal("NEW_TRA_01", Module1.ConnectedDeviceText);
            Assert.True(Module1.AskForId);
        }

        [Fact]
        public void OemTransmitterOverRs485MatchesItsPrivateLabel()
        {
            Start("PT1003W_01", "1601");
            var entry = Catalogue().GetTransmitterByDeviceId("PT1003W_01");
            Assert.True(entry.IsTransmitter1601);
            Assert.True(entry.IsThisTransmiiterSupported(ServiceLocator.Current.GetInstance<IBrandService>().BrandName));
            string id = SC1504.Read_1601_IdFromDevice();
            Assert.Equal("005B", id);
            Assert.True(entry.IsThisTransmiiterMatchManufactory(entry.PrivateLabelDistr, id));
            Assert.False(entry.IsThisTransmiiterMatchManufactory(entry.PrivateLabelDistr, "0045"));
        }

        // ---- choose the transmitter

        /// <summary>
        /// MainView.InitReadAsync: the entry of the identified device gives the transmitter class (read as
        /// SC1504Tests.ReadAndShown reads it) and the form that shows it.
        /// </summary>
        [Fact]
        public void CatalogueEntryOfTheIdentifiedDeviceCreatesTheTransmitterAndItsForm()
        {
            var catalogue = Catalogue();
            Assert.Null(catalogue.GetTransmitterByDeviceId("NEW_TRA_01"));
            Start("NEW_TRA_01", "C230");
            Module1.AskForId = true;
            Connect();
            var entry = catalogue.GetTransmitterByDeviceId(Module1.ConnectedDeviceText);
            Assert.Equal("C/R230", entry.Name);
            var program = typeof(FormCommunication).Assembly;
            var transmitter = Assert.IsType<Transmitter_230>(Activator.CreateInstance(program.GetType(entry.Type), ""));
            using (var form = (FormTransmitter)Activator.CreateInstance(program.GetType(entry.ControlType), transmitter))
                Assert.IsType<Form_230>(form);
        }

        // ---- the interface's version

        [Fact]
        public void InterfaceVersionIsAskedAndComparedWithTheEntrysMinimum()
        {
            Start("USB       ");
            Com.LabelVersionConfigurationKit.Text = "";
            Connect();
            Assert.Equal("USB       ", Module1.ConnectedDeviceText);
            Assert.True(StandIn.Pump(() => Com.LabelVersionConfigurationKit.Text == "V  1.2.07E"));
            var entry = Catalogue().GetTransmitterByDeviceId("IPAQ_C/R230");
            entry.MinUSBVersionRequired = "1.2.07";
            Assert.True(entry.IsUSBVersionSupported(Com.LabelVersionConfigurationKit.Text));
            entry.MinUSBVersionRequired = "1.2.08";
            Assert.False(entry.IsUSBVersionSupported(Com.LabelVersionConfigurationKit.Text));
        }

        [Fact]
        public void AnInterfaceVersionTooShortToReadAsksForAnUpdate()
        {
            typeof(FormCommunication).GetMethod("TestConfigurationKit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Com, new object[] { "V 1" });
            Assert.Equal(new[] { FormCommunication.ERROR_CONFIGKIT_VER + "V 1\r" + FormCommunication.ERROR_THIS_MINETRA_IS_MADE_FOR + FormCommunication.WORKING_UPDATE }, shown);
            shown.Clear();
        }

        // ---- disconnect and exit

        [Fact]
        public void DisconnectSwitchesTheInterfaceOffAndClosesThePorts()
        {
            Start("NEW_TRA_01", "C230");
            Module1.AskForId = true;
            Connect();
            Assert.True(Port(Com, "RS232_9600Port").IsOpen);
            Assert.False(Task.Run(() => Icon.CheckKeepalive(StandIn.Port)).Result);

            // MainView.DisconnectTransmitter
            Com.OpenComport("OFF USB", false);
            Com.ButtonDisConnect_Click(null, null);
            Com.Timer_500.Enabled = false;
            Assert.Equal("", Module1.ConnectedDeviceText);
            Assert.False(Port(Com, "RS232_9600Port").IsOpen);
            Assert.True(KeepAlive());
        }

        [Fact]
        public void ExitSwitchesTheInterfaceOffAndLetsThePortsGo()
        {
            using (var com = new FormCommunication())
            {
                Start("PT1003W_01", com: com);
                var rs232 = Port(com, "RS232_9600Port");
                com.OpenAndSendTo_RS232_9600Comport("", false);
                Assert.True(rs232.IsOpen);
                Assert.False(Task.Run(() => Icon.CheckKeepalive(StandIn.Port)).Result);

                com.ButtonExit_Click(this, EventArgs.Empty);   // as MainView.OnClosed: the program ends itself
                com.Timer_500.Enabled = false;
                Assert.False(rs232.IsOpen);
                Assert.Null(Port(com, "Serialport"));
                Assert.True(KeepAlive());
            }
        }
    }
}
