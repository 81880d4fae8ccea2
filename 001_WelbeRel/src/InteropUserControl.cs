/*
 * Hosts a Windows Forms user control as a COM/ActiveX control that finds a USB serial interface
 * through the registry, opens its port and lets a COM client exchange text with a device on it.
 * Load picks the port name, Timer_Tick keeps checking that the port is still listed, and the label
 * Status holds the text "true" or "false" that the read, write and connect members check before
 * touching the port. A connect request writes one line at 38400 baud and arms TimerMessage, whose
 * tick reads the reply, shows its first ten characters and picks the BaudRate that later
 * WriteToComPort calls reopen the port with. Reads go byte by byte through BytesInBuffer and
 * ReadByte, and ReadAnswer loops over them until a '!' arrives or about four seconds pass.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using WelbeRel.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace WelbeRel
{
    /// <summary>
    /// Exposes the control to COM with the three GUID constants below. ComSourceInterfaces names
    /// the nested __InteropUserControl interface, so COM clients receive Click and DblClick through
    /// it. ClassInterfaceType.None means clients see only the members of _InteropUserControl.
    /// </summary>
    [ComClass(InteropUserControl.ClassId, InteropUserControl.InterfaceId, InteropUserControl.EventsId)]
    [ComVisible(true)]
    [Guid("5bf82a8d-5367-49a3-b3e8-d5af794f74eb")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WelbeRel.InteropUserControl+__InteropUserControl")]
    [DesignerGenerated()]
    public class InteropUserControl : UserControl, InteropUserControl._InteropUserControl
    {
        /// <summary>
        /// Must equal the Guid attribute on this class.
        /// </summary>
        public const string ClassId = "5bf82a8d-5367-49a3-b3e8-d5af794f74eb";
        /// <summary>
        /// Must equal the Guid on the nested _InteropUserControl interface.
        /// </summary>
        public const string InterfaceId = "e7c3974e-b7b3-4051-974c-fb009cebe7de";
        /// <summary>
        /// Must equal the Guid on the nested __InteropUserControl events interface.
        /// </summary>
        public const string EventsId = "9ff821cf-11e4-49d2-90dc-cac7fb8c80c4";

        /// <summary>
        /// Win32 message codes that WndProc tests for.
        /// </summary>
        private const int WM_SETFOCUS = 0x7;
        private const int WM_PARENTNOTIFY = 0x210;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_DESTROY = 0x2;

        /// <summary>
        /// The one port every read, write and connect member works on. ButtonReset_Click sets it to
        /// null, and every member that checks for null then does nothing until
        /// ButtonRestartPort_Click creates a new port.
        /// </summary>
        private SerialPort NewSerialport;
        /// <summary>
        /// Set to true only when Load opens the port, and to false when that Open throws.
        /// </summary>
        private bool MyPort;
        /// <summary>
        /// Collects the connect reply. TryConnectDevice clears it, and TimerMessage_Tick appends
        /// each byte it reads.
        /// </summary>
        private string ConnectedType;
        /// <summary>
        /// The rate WriteToComPort applies each time it reopens the port. UpDateConnectedType sets
        /// it from the reply, and the disconnect sequence steps it through 2400, 4800 and 38400.
        /// </summary>
        private int BaudRate;
        /// <summary>
        /// ReadAnswer sets this to 2 for each byte it reads, and TimerAnswer_Tick counts it down to
        /// zero.
        /// </summary>
        private int AnswerTimeOut;
        /// <summary>
        /// Seconds from DateAndTime.Timer. ReadAnswer compares these two values to bound its wait.
        /// </summary>
        private double MyTime;
        private double StartTime;
        /// <summary>
        /// The last byte ReadByte read, kept as a long.
        /// </summary>
        private long Temp;
        /// <summary>
        /// Port and friendly name of the second USB interface. Load and Timer_Tick copy them into
        /// PortName and USBName when this port is present.
        /// </summary>
        private string SymezaPortName;
        private string SymezaUSBName;

        // Events
        public event ClickEventHandler Click;
        /// <summary>
        /// Both events are raised with no arguments through the COM events interface, when the
        /// control's own Click or DoubleClick fires.
        /// </summary>
        public event DblClickEventHandler DblClick;
        // Properties
        public string ClosePort
        {
            // Closes the port as a side effect of being read. It returns "OK" whatever happens,
            // because CloseComPort swallows any exception from Close.
            get
            {
                CloseComPort();
                return "OK";
            }
        }
        /// <summary>
        /// Returns the same label text as ConnectedIconDevice. UpDateConnectedType fills the label
        /// with the first ten characters of the reply, and a disconnect clears it.
        /// </summary>
        public string ConnectedDeviceType
        {
            get
            {
                return LabelConnectedDevice.Text;
            }
        }
        public string ConnectedIconDevice
        {
            get
            {
                return LabelConnectedDevice.Text;
            }
        }
        public bool UsbPortOpen
        {
            // Compares case-sensitively with "true". The designer starts Status as " false" and
            // Timer_Tick can leave it empty, and both of those give false here.
            get
            {
                if (StringType.StrCmp(Status.Text, "true", false) == 0)
                {
                    return true;
                }
                return false;
            }
        }
        public bool BytesInBuffer
        {
            // Returns false at once when the port is null or Status is not "true". Otherwise it
            // reopens a closed port with the port's current settings and ignores any failure, so
            // reading this property can change the port's state.
            get
            {
                if (NewSerialport == null || StringType.StrCmp(Status.Text, "true", false) != 0)
                {
                    return false;
                }
                if (!NewSerialport.IsOpen)
                {
                    try
                    {
                        NewSerialport.Open();
                    }
                    catch (Exception exception)
                    {
                        // This pattern records the exception in the VB Err state and clears it
                        // again at once, so the failure is dropped and the code carries on.
                        ProjectData.SetProjectError(exception);
                        Exception ex = exception;
                        ProjectData.ClearProjectError();
                    }
                }
                // Checked again because the Open above may have failed.
                if (NewSerialport.IsOpen && NewSerialport.BytesToRead != 0)
                {
                    return true;
                }
                return false;
            }
        }
        public byte ReadByte
        {
            // Returns 0 when nothing can be read, which a caller cannot tell apart from a real
            // zero byte. Each byte read is also shown in TextBoxRead.
            get
            {
                if (NewSerialport == null || StringType.StrCmp(Status.Text, "true", false) != 0)
                {
                    return 0;
                }
                if (!NewSerialport.IsOpen)
                {
                    try
                    {
                        NewSerialport.Open();
                    }
                    catch (Exception exception)
                    {
                        ProjectData.SetProjectError(exception);
                        Exception ex = exception;
                        ProjectData.ClearProjectError();
                    }
                }
                if (NewSerialport.IsOpen && NewSerialport.BytesToRead != 0)
                {
                    Temp = NewSerialport.ReadByte();
                    // 58 is the ASCII code of ':'. A ':' restarts the display, so TextBoxRead
                    // shows only the frame since the last ':'.
                    if (Temp == 58L)
                    {
                        TextBoxRead.Text = ":";
                    }
                    else
                    {
                        TextBoxRead.Text = TextBoxRead.Text + Conversions.ToString(Strings.Chr(Convert.ToInt32(Temp)));
                    }
                    // Safe to convert because ReadByte was only called with bytes waiting, so the
                    // value is in the 0 to 255 range.
                    return Convert.ToByte(Temp);
                }
                return 0;
            }
        }
        public string ReadAnswer
        {
            // Spins on the UI thread and appends each byte it reads. It ends four seconds after
            // the start, or right after a '!' arrives. Example: StartTime is 100.0 and a '!' is
            // read at 100.3. MyTime becomes 105.3, the difference of 5.3 is not below 4, and the
            // loop ends.
            get
            {
                StartTime = DateAndTime.Timer;
                MyTime = DateAndTime.Timer;
                AnswerTimeOut = 0;
                string Temp1 = "";
                TextBoxRead.Text = "";
                // MyTime is refreshed from the clock at the top of each pass. The +5 below
                // therefore lasts only until this test.
                while ((Math.Abs(MyTime - StartTime)) < 4)
                {
                    MyTime = DateAndTime.Timer;
                    if (BytesInBuffer)
                    {
                        Temp1 = Temp1 + Conversions.ToString(Strings.Chr(ReadByte));
                        // A '!' anywhere in the text read so far ends the wait early.
                        if (Strings.InStr(Temp1, "!") > 0)
                        {
                            MyTime += 5;
                        }
                        AnswerTimeOut = 2;
                    }
                }
                TextBoxRead.Text = Temp1;
                return Temp1;
            }
        }
        public int ForegroundColor
        {
            get
            {
                // Converts between the integer colour a COM host passes and ForeColor, using
                // ActiveXControlHelpers in both directions.
                return ActiveXControlHelpers.GetOleColorFromColor(ForeColor);
            }
            set
            {
                ForeColor = ActiveXControlHelpers.GetColorFromOleColor(value);
            }
        }
        public int BackgroundColor
        {
            get
            {
                // The same conversion as ForegroundColor, applied to BackColor.
                return ActiveXControlHelpers.GetOleColorFromColor(BackColor);
            }
            set
            {
                BackColor = ActiveXControlHelpers.GetColorFromOleColor(value);
            }
        }
        public override Image BackgroundImage
        {
            // Always reports no image. The setter warns when given a non-null image and then
            // clears the base image in every case.
            get
            {
                return null;
            }
            set
            {
                if (value != null)
                {
                    Interaction.MsgBox("Setting the background image of an Interop UserControl is not supported, please use a PictureBox instead.", MsgBoxStyle.Information, null);
                }
                base.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Visible and Enabled just pass through to the base members. They are redeclared here so
        /// they appear in the COM interface as DispIds 1 and 2.
        /// </summary>
        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        public bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        public string FullPortNameText
        {
            get
            {
                // Holds the port name Load or Timer_Tick chose, such as a COM port name, or an
                // empty string when no interface was found.
                return PortName.Text;
            }
        }
        public string FullUsbNameText
        {
            get
            {
                // Holds the friendly name read from the registry, or "Not installed" when neither
                // interface key exists.
                return USBName.Text;
            }
        }
        public string IconVersion
        {
            get
            {
                // Returns the fixed version text set in InitializeComponent.
                return LabelVersion.Text;
            }
        }
        public string TryToConnectDevice
        {
            // Sends the connect line and returns the label at once. TimerMessage rewrites the
            // label only on a later tick, so the text returned is the label as it was before this
            // reply is parsed.
            get
            {
                ButtonConnect_Click(null, null);
                return LabelConnectedDevice.Text;
            }
        }
        public string TryToDisConnectDevice
        {
            // Runs the whole disconnect sequence synchronously. It returns an empty string unless
            // the port was null, in which case the label is left as it was.
            get
            {
                ButtonDisConnect_Click(null, null);
                return LabelConnectedDevice.Text;
            }
        }
        private string TryConnectDevice
        {
            // The getter returns Status.Text, and the setter sends a connect line. The setter does
            // nothing unless Status is "true" and a port exists.
            get
            {
                return Status.Text;
            }
            set
            {
                if ((StringType.StrCmp(Status.Text, "true", false) == 0) && (NewSerialport != null))
                {
                    if (NewSerialport.IsOpen)
                    {
                        NewSerialport.Close();
                    }
                    if (StringType.StrCmp(PortName.Text, "", false) != 0)
                    {
                        // Connect always uses fixed settings: 38400 baud, 8 data bits, two stop
                        // bits and no parity, whatever BaudRate holds.
                        NewSerialport.PortName = PortName.Text;
                        NewSerialport.BaudRate = 38400;
                        NewSerialport.DataBits = 8;
                        NewSerialport.StopBits = StopBits.Two;
                        NewSerialport.Parity = Parity.None;
                        try
                        {
                            // ConnectedType is cleared before the write so that TimerMessage_Tick
                            // collects only the reply to this line.
                            ConnectedType = "";
                            NewSerialport.Open();
                            // Discards any bytes already waiting, so stale input is not read as
                            // the reply.
                            NewSerialport.ReadExisting();
                            // Wraps the value in carriage return and line feed. WriteToComPort
                            // does not add these.
                            NewSerialport.Write("\r" + value + "\n");
                            // TimerMessage turns itself off after one tick, which makes each
                            // connect a single-shot read of the reply.
                            TimerMessage.Enabled = true;
                        }
                        catch (Exception exception1)
                        {
                            ProjectData.SetProjectError(exception1);
                            Interaction.MsgBox("Port not found in TryConnectDevice Portname = " + PortName.Text, MsgBoxStyle.OkOnly, null);
                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the first ten characters of the reply and picks BaudRate from them by exact match
        /// against ten-character keys padded with spaces. Two keys give 2400, one gives 4800, and
        /// any other text gives 38400. Example: a reply "ABC" gives the key "ABC", which matches
        /// nothing, so the rate is 38400.
        /// </summary>
        private void UpDateConnectedType()
        {
            string x = ConnectedType;
            // Mid is 1-based and returns the whole string when it is shorter than ten characters.
            x = Strings.Mid(x, 1, 10);
            LabelConnectedDevice.Text = x;
            string key = x;
            if (StringType.StrCmp(key, "MINIPAQ   ", false) == 0)
            {
                BaudRate = 2400;
            }
            else
            {
                if (StringType.StrCmp(key, "PROFIPAQ  ", false) == 0)
                {
                    BaudRate = 4800;
                }
                else
                {
                    if (StringType.StrCmp(key, "IPAQ      ", false) == 0)
                    {
                        BaudRate = 2400;
                    }
                    else
                    {
                        if (StringType.StrCmp(key, "C220X     ", false) == 0)
                        {
                            BaudRate = 38400;
                        }
                        else
                        {
                            if (StringType.StrCmp(key, "C520X     ", false) == 0)
                            {
                                BaudRate = 38400;
                            }
                            else
                            {
                                if (StringType.StrCmp(key, "INTELIPAQ ", false) == 0)
                                {
                                    BaudRate = 38400;
                                }
                                else
                                {
                                    BaudRate = 38400;
                                }
                            }
                        }
                    }
                }
            }
            // Closing here means the next WriteToComPort reopens the port at the BaudRate chosen
            // above.
            if (NewSerialport != null)
            {
                if (NewSerialport.IsOpen)
                {
                    NewSerialport.Close();
                }
            }
        }
        public string WriteToComPort
        {
            // The getter returns Status.Text. The setter writes the value exactly as given, with
            // no line ending added.
            get
            {
                return Status.Text;
            }
            set
            {
                if ((NewSerialport != null) && StringType.StrCmp(Status.Text, "true", false) == 0)
                {
                    // The port is always closed and reopened, so a changed BaudRate takes effect
                    // on every write. This also throws away unread input through ReadExisting.
                    if (NewSerialport.IsOpen)
                    {
                        NewSerialport.Close();
                    }
                    if (StringType.StrCmp(PortName.Text, "", false) != 0)
                    {
                        NewSerialport.PortName = PortName.Text;
                        // Unlike TryConnectDevice, this uses the BaudRate field. The other
                        // settings are the same.
                        NewSerialport.BaudRate = BaudRate;
                        NewSerialport.DataBits = 8;
                        NewSerialport.StopBits = StopBits.Two;
                        NewSerialport.Parity = Parity.None;
                        try
                        {
                            NewSerialport.Open();
                            NewSerialport.ReadExisting();
                            NewSerialport.Write(value);
                            // Echoes the last command sent into TextBoxCommand, so the text box
                            // shows the most recent write.
                            TextBoxCommand.Text = "";
                            TextBoxCommand.Text = value;
                        }
                        catch (Exception exception1)
                        {
                            ProjectData.SetProjectError(exception1);
                            Exception _Exception = exception1;
                            ProjectData.ClearProjectError();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The handlers are attached before InitializeComponent, so Load and ControlAdded are in
        /// place while the designer adds the child controls.
        /// </summary>
        public InteropUserControl()
        {
            base.Click += new System.EventHandler(InteropUserControl_Click);
            DoubleClick += new System.EventHandler(InteropUserControl_DoubleClick);
            LostFocus += new System.EventHandler(UserControl_LostFocus);
            this.Load += new System.EventHandler(this.InteropUserControl_Load);
            this.ControlAdded += new ControlEventHandler(this.InteropUserControl_ControlAdded);
            this.Disposed += new System.EventHandler(this.InteropUserControl_Disposed);

            // Created with default settings. PortName and the line settings are applied later by
            // Load and by the connect and write members.
            NewSerialport = new SerialPort();
            MyPort = false;
            // 38400 is also the rate UpDateConnectedType falls back to for an unknown reply.
            BaudRate = 38400;
            SymezaPortName = "";
            SymezaUSBName = "";
            this.InitializeComponent();
            OnCreateControl();
        }
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the three timers and SerialPort1.
            // NewSerialport is not in that container; the Disposed handler closes it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            // Focus arriving at the control's window raises Enter.
            if (m.Msg == WM_SETFOCUS)
            {
                OnEnter(new EventArgs());
            }
            else
            {
                // A left or right button press on a child raises Enter, unless focus is already
                // inside the control.
                if ((m.Msg == WM_PARENTNOTIFY) && ((m.WParam.ToInt32() == WM_LBUTTONDOWN) || (m.WParam.ToInt32() == WM_RBUTTONDOWN)))
                {
                    if (!ContainsFocus)
                    {
                        OnEnter(new EventArgs());
                    }
                }
                else
                {
                    // Disposes when the window is destroyed, unless disposal has already begun.
                    // base.WndProc below still runs for every message.
                    if ((m.Msg == WM_DESTROY) && !(IsDisposed || Disposing))
                    {
                        Dispose();
                    }
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Attached to each child control through ControlAdded. When focus has left the whole
        /// control, it raises Leave, then Validating, and then Validated unless Validating was
        /// cancelled. A cancel with an active child puts focus back on that child.
        /// </summary>
        internal void ValidationHandler(object sender, EventArgs e)
        {
            if (!ContainsFocus)
            {
                OnLeave(e);
                if (CausesValidation)
                {
                    CancelEventArgs args = new CancelEventArgs();
                    OnValidating(args);
                    if (args.Cancel && !(ActiveControl == null))
                    {
                        ActiveControl.Focus();
                    }
                    else
                    {
                        OnValidated(e);
                    }
                }
            }
        }
        /// <summary>
        /// Redeclared so that Refresh is reachable from COM as DispId 6.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
        }
        private void UserControl_LostFocus(object sender, EventArgs e)
        {
            // Hands focus handling on losing focus to ActiveXControlHelpers.
            ActiveXControlHelpers.HandleFocus(this);
        }
        private void InteropUserControl_ControlAdded(object sender, ControlEventArgs e)
        {
            ActiveXControlHelpers.WireUpHandlers(e.Control, new System.EventHandler(ValidationHandler));
        }

        /// <summary>
        /// Closes only an open, non-null port and swallows any exception, so callers always carry
        /// on.
        /// </summary>
        private void CloseComPort()
        {
            if (NewSerialport != null)
            {
                try
                {
                    if (NewSerialport.IsOpen)
                    {
                        NewSerialport.Close();
                    }
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    Exception _Exception = exception1;
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Looks up two USB serial interfaces in the registry. GetValue returns null when the key
        /// path is absent and the given default when only the value is missing, so a null
        /// FriendlyName means that interface is not installed. The first interface fills PortName
        /// and USBName directly. The second is held in SymezaPortName and SymezaUSBName and is
        /// used only if its port is present.
        /// </summary>
        private void InteropUserControl_Load(object sender, EventArgs e)
        {
            // Status starts as "false" and the labels start empty, so a failed lookup leaves the
            // control marked as not connected.
            string key;
            string friendlyName;
            Status.Text = "false";
            PortName.Text = "";
            USBName.Text = "";
            LabelConnectedDevice.Text = "";
            if (NewSerialport.IsOpen)
            {
                NewSerialport.Close();
            }
            key = My.MyProject.Computer.Registry.LocalMachine.Name + @"\SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_6001+USBIX001A\0000\";
            friendlyName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key, "FriendlyName", "USB Serial Port (COMXX"));
            if (friendlyName == null)
            {
                key = My.MyProject.Computer.Registry.LocalMachine.Name + @"\SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_BE10+FTDIIN00A\0000\";
                friendlyName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key, "FriendlyName", "Symeza USB Serial Port (COMXX"));
                if (friendlyName == null)
                {
                    Interaction.MsgBox("USB Interface is not installed. The program will not work.", MsgBoxStyle.OkOnly, null);
                    USBName.Text = "Not installed";
                }
                else
                {
                    if (My.MyProject.Computer.Registry.GetValue(key + "Device Parameters", "PortName", null) == null)
                    {
                        Interaction.MsgBox("USB Interface is not installed OK. The programme will not work.", MsgBoxStyle.OkOnly, null);
                    }
                    else
                    {
                        SymezaPortName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key + "Device Parameters", "PortName", "Symeza USB Serial Port (COMXX"));
                        SymezaUSBName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key, "FriendlyName", "Symeza USB Serial Port (COMXX"));
                    }
                }
            }
            else
            {
                if (My.MyProject.Computer.Registry.GetValue(key + "Device Parameters", "PortName", null) == null)
                {
                    Interaction.MsgBox("USB Interface is not installed OK. The programme will not work.", MsgBoxStyle.OkOnly, null);
                }
                else
                {
                    USBName.Text = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key, "FriendlyName", "USB Serial Port (COMXX"));
                    PortName.Text = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key + "Device Parameters", "PortName", "Symeza USB Serial Port (COMXX"));
                }
                key = My.MyProject.Computer.Registry.LocalMachine.Name + @"\SYSTEM\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_BE10+FTDIIN00A\0000\";
                friendlyName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key, "FriendlyName", "Symeza USB Serial Port (COMXX"));
                if (friendlyName != null && My.MyProject.Computer.Registry.GetValue(key + "Device Parameters", "PortName", null) != null)
                {
                    SymezaPortName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key + "Device Parameters", "PortName", "Symeza USB Serial Port (COMXX"));
                    SymezaUSBName = Conversions.ToString(My.MyProject.Computer.Registry.GetValue(key, "FriendlyName", "Symeza USB Serial Port (COMXX"));
                }
            }
            // Marks the control connected when either chosen port is among the ports the system
            // lists. The loop does not stop at the first match, so the second interface wins when
            // both are present. Example: the list is COM3 then COM4, PortName is COM3 and
            // SymezaPortName is COM4. Status becomes "true", and PortName then changes to COM4.
            int ComPortIndex = 0;
            int _ComPortIndex_To = MyProject.Computer.Ports.SerialPortNames.Count - 1;
            for (; ComPortIndex <= _ComPortIndex_To; ComPortIndex++)
            {
                if (StringType.StrCmp(PortName.Text, MyProject.Computer.Ports.SerialPortNames[ComPortIndex], false) == 0)
                {
                    Status.Text = "true";
                    continue;
                }
                if (StringType.StrCmp(SymezaPortName, MyProject.Computer.Ports.SerialPortNames[ComPortIndex], false) == 0)
                {
                    Status.Text = "true";
                    PortName.Text = SymezaPortName;
                    USBName.Text = SymezaUSBName;
                }
            }
            // With no port found, Timer stays on and Timer_Tick keeps looking. It is already
            // enabled by the designer.
            if (StringType.StrCmp(Status.Text, "false", false) == 0)
            {
                Timer.Enabled = true;
                return;
            }
            NewSerialport.PortName = PortName.Text;
            if (NewSerialport != null)
            {
                NewSerialport.PortName = PortName.Text;
                try
                {
                    // Opens with the port's current line settings. The connect and write members
                    // set the rate and framing later.
                    NewSerialport.Open();
                    MyPort = true;
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    Exception _Exception = exception1;
                    MyPort = false;
                    Interaction.MsgBox("Couldn't open port in start", MsgBoxStyle.OkOnly, null);
                    ProjectData.ClearProjectError();
                }
            }
            else
            {
                MyPort = false;
                Interaction.MsgBox(" Icon is used by another application ", MsgBoxStyle.OkOnly, null);
            }
        }

        /// <summary>
        /// Raises the COM Click event only when a client has subscribed.
        /// </summary>
        private void InteropUserControl_Click(object sender, EventArgs e)
        {
            if (Click != null)
            {
                Click();
            }
        }

        private void InteropUserControl_DoubleClick(object sender, EventArgs e)
        {
            // Raises the COM DblClick event only when a client has subscribed.
            if (DblClick != null)
            {
                DblClick();
            }
        }
        /// <summary>
        /// Runs every 250 ms and re-checks that PortName or SymezaPortName is still listed, storing
        /// the result in Status. A match on the second interface also switches the shown names to
        /// it.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            string newStatus = "";
            try
            {
                int index = 0;
                int _index_To = MyProject.Computer.Ports.SerialPortNames.Count - 1;
                while (index <= _index_To)
                {
                    if (StringType.StrCmp(PortName.Text, MyProject.Computer.Ports.SerialPortNames[index], false) == 0)
                    {
                        newStatus = "true";
                        // Setting index to Count ends the loop once index++ runs.
                        index = MyProject.Computer.Ports.SerialPortNames.Count;
                    }
                    else
                    {
                        if (StringType.StrCmp(SymezaPortName, MyProject.Computer.Ports.SerialPortNames[index], false) == 0)
                        {
                            newStatus = "true";
                            index = MyProject.Computer.Ports.SerialPortNames.Count;
                            PortName.Text = SymezaPortName;
                            USBName.Text = SymezaUSBName;
                            index = MyProject.Computer.Ports.SerialPortNames.Count;
                        }
                        else
                        {
                            // The value left after the loop comes from the last name compared.
                            // That is "true" if a match broke out early, and "false" otherwise.
                            newStatus = "false";
                        }
                    }
                    index++;
                }
                // With no serial ports listed, the loop never runs and Status becomes an empty
                // string, which every check treats as not connected.
                Status.Text = newStatus;
            }
            catch (Exception exception1)
            {
                ProjectData.SetProjectError(exception1);
                Exception ex = exception1;
                ProjectData.ClearProjectError();
            }
        }

        private void WriteCommand_Click(object sender, EventArgs e)
        {
            // Sends the text box contents as they are, through the same path a COM client uses.
            WriteToComPort = TextBoxCommand.Text;
        }

        private void ReadComPort_Click(object sender, EventArgs e)
        {
            // Reads at most one byte per click.
            if (BytesInBuffer)
            {
                TextBoxRead.Text = TextBoxRead.Text + Conversions.ToString(Strings.Chr(Convert.ToInt32(ReadByte)));
            }
        }
        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            // Always sends the same fixed text as the connect line.
            TryConnectDevice = "Device connected";
        }
        /// <summary>
        /// Fires once after a connect write. It reads every byte waiting at that moment, parses the
        /// reply if any arrived, and then turns itself off. Its Interval is not set in
        /// InitializeComponent, so the Windows Forms default of 100 ms applies.
        /// </summary>
        private void TimerMessage_Tick(object sender, EventArgs e)
        {
            while (BytesInBuffer)
            {
                char B = Strings.Chr(Convert.ToInt32(ReadByte));
                ConnectedType = ConnectedType + Conversions.ToString(B);
            }
            // An empty reply leaves the label and BaudRate unchanged.
            if (StringType.StrCmp(ConnectedType, "", false) != 0)
            {
                UpDateConnectedType();
            }
            TimerMessage.Enabled = false;
        }

        /// <summary>
        /// Sends an escape character at 2400, 4800 and 38400 baud, the rates UpDateConnectedType
        /// can choose, and then a carriage return, "OFF USB" and a line feed at 38400. Each write
        /// reopens the port at the current BaudRate, so the spin that waits for BytesToWrite to
        /// reach zero lets each frame leave before the next reopen. Each step has its own try, so a
        /// failure at one rate does not skip the others.
        /// </summary>
        private void ButtonDisConnect_Click(object sender, EventArgs e)
        {
            if (NewSerialport != null)
            {
                // If Status is not "true", each WriteToComPort below does nothing, so the sequence
                // sends nothing.
                BaudRate = 2400;
                CloseComPort();
                LabelConnectedDevice.Text = "";
                try
                {
                    WriteToComPort = "" + Convert.ToChar(27);
                    do
                    {
                    }
                    while (NewSerialport.BytesToWrite != 0);
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    Exception _Exception = exception1;
                    ProjectData.ClearProjectError();
                }
                BaudRate = 4800;
                try
                {
                    WriteToComPort = "" + Convert.ToChar(27);
                    do
                    {
                    }
                    while (NewSerialport.BytesToWrite != 0);
                }
                catch (Exception exception3)
                {
                    ProjectData.SetProjectError(exception3);
                    Exception _Exception = exception3;
                    ProjectData.ClearProjectError();
                }
                BaudRate = 38400;
                try
                {
                    WriteToComPort = "" + Convert.ToChar(27);
                    do
                    {
                    }
                    while (NewSerialport.BytesToWrite != 0);
                }
                catch (Exception exception5)
                {
                    ProjectData.SetProjectError(exception5);
                    Exception _Exception = exception5;
                    ProjectData.ClearProjectError();
                }
                // BaudRate is left at 38400 after the sequence, so later writes use that rate
                // until a new connect reply changes it.
                BaudRate = 38400;
                try
                {
                    WriteToComPort = "" + Convert.ToChar(13) + "OFF USB" + Convert.ToChar(10);
                    do
                    {
                    }
                    while (NewSerialport.BytesToWrite != 0);
                }
                catch (Exception exception7)
                {
                    ProjectData.SetProjectError(exception7);
                    Exception _Exception = exception7;
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Closes the port when the control is disposed and swallows any error.
        /// </summary>
        private void InteropUserControl_Disposed(object sender, EventArgs e)
        {
            if (NewSerialport != null)
            {
                try
                {
                    if (NewSerialport.IsOpen)
                    {
                        NewSerialport.Close();
                    }
                    try
                    {
                    }
                    catch (Exception exception2)
                    {
                        ProjectData.SetProjectError(exception2);
                        Exception _Exception = exception2;
                        ProjectData.ClearProjectError();
                    }
                }
                catch (Exception exception3)
                {
                    ProjectData.SetProjectError(exception3);
                    Exception _Exception = exception3;
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Counts AnswerTimeOut down by one per tick and stops at zero. Its Interval is not set, so
        /// the 100 ms default applies.
        /// </summary>
        private void TimerAnswer_Tick(object sender, EventArgs e)
        {
            if (AnswerTimeOut != 0)
            {
                AnswerTimeOut--;
            }
        }
        private void ButtonReset_Click(object sender, EventArgs e)
        {
            // Closing and dropping the port makes every null-guarded member a no-op until
            // ButtonRestartPort_Click builds a new one.
            if (NewSerialport != null)
            {
                if (NewSerialport.IsOpen)
                {
                    NewSerialport.Close();
                }
                NewSerialport = null;
            }
        }

        private void ButtonRestartPort_Click(object sender, EventArgs e)
        {
            SerialPort NewSerialport1;

            // Acts only after a reset. The new port has default line settings, and the field is
            // assigned before Open so it is kept even if Open throws. The next connect or write
            // applies the proper settings.
            if (NewSerialport == null)
            {
                NewSerialport1 = new SerialPort();
                NewSerialport1.PortName = PortName.Text;
                NewSerialport = NewSerialport1;
                try
                {
                    NewSerialport1.Open();
                }
                catch (Exception exception1)
                {
                    ProjectData.SetProjectError(exception1);
                    Exception _Exception = exception1;
                    ProjectData.ClearProjectError();
                }
            }
        }
        /// <summary>
        /// Run when the assembly is registered or unregistered for COM. Both hand the type to
        /// ComRegistration.
        /// </summary>
        [ComRegisterFunction(), EditorBrowsable(EditorBrowsableState.Never)]
        private static void Register(Type t)
        {
            ComRegistration.RegisterControl(t);
        }
        [EditorBrowsable(EditorBrowsableState.Never), ComUnregisterFunction()]
        private static void Unregister(Type t)
        {
            ComRegistration.UnregisterControl(t);
        }
        /// <summary>
        /// Assigning the timers and buttons through their properties is what attaches their Tick
        /// and Click handlers. Timer starts enabled at a 250 ms interval, TimerAnswer starts
        /// enabled, and TimerMessage starts disabled until a connect.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.Status = new Label();
            this.USBName = new Label();
            this.PortName = new Label();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.WriteCommand = new Button();
            this.ReadComPort = new Button();
            this.TextBoxCommand = new TextBox();
            this.TextBoxRead = new TextBox();
            this.ButtonConnect2400 = new Button();
            this.LabelConnectedDevice = new Label();
            this.TimerMessage = new System.Windows.Forms.Timer(this.components);
            this.ButtonDisConnect = new Button();
            this.LabelVersion = new Label();
            this.TimerAnswer = new System.Windows.Forms.Timer(this.components);
            this.ButtonReset = new Button();
            this.ButtonRestartPort = new Button();
            this.SerialPort1 = new SerialPort(this.components);
            this.Label1 = new Label();
            this.SuspendLayout();
            this.Status.AutoSize = true;
            this.Status.Location = new Point(0x11, 9);
            this.Status.Name = "Status";
            this.Status.Size = new Size(0x20, 13);
            this.Status.TabIndex = 0;
            this.Status.Text = " false";
            this.USBName.AutoSize = true;
            this.USBName.Location = new Point(0x11, 0x1f);
            this.USBName.Name = "USBName";
            this.USBName.Size = new Size(0x39, 13);
            this.USBName.TabIndex = 1;
            this.USBName.Text = "USBName";
            this.PortName.AutoSize = true;
            this.PortName.Location = new Point(0x11, 0x36);
            this.PortName.Name = "PortName";
            this.PortName.Size = new Size(0x36, 13);
            this.PortName.TabIndex = 2;
            this.PortName.Text = "PortName";
            this.Timer.Enabled = true;
            this.Timer.Interval = 250;
            this.WriteCommand.Location = new Point(12, 0x4f);
            this.WriteCommand.Name = "WriteCommand";
            this.WriteCommand.Size = new Size(0x6b, 0x17);
            this.WriteCommand.TabIndex = 3;
            this.WriteCommand.Text = "Write";
            this.WriteCommand.UseVisualStyleBackColor = true;
            this.ReadComPort.Location = new Point(12, 0x6c);
            this.ReadComPort.Name = "ReadComPort";
            this.ReadComPort.Size = new Size(0x6b, 0x17);
            this.ReadComPort.TabIndex = 4;
            this.ReadComPort.Text = "Read";
            this.ReadComPort.UseVisualStyleBackColor = true;
            this.TextBoxCommand.Location = new Point(0x85, 0x52);
            this.TextBoxCommand.Name = "TextBoxCommand";
            this.TextBoxCommand.Size = new Size(0x95, 20);
            this.TextBoxCommand.TabIndex = 5;
            this.TextBoxCommand.Text = ":x23000000000000!";
            this.TextBoxRead.Location = new Point(0x85, 0x6f);
            this.TextBoxRead.Name = "TextBoxRead";
            this.TextBoxRead.Size = new Size(0x95, 20);
            this.TextBoxRead.TabIndex = 6;
            this.ButtonConnect2400.Location = new Point(12, 0x8a);
            this.ButtonConnect2400.Name = "ButtonConnect2400";
            this.ButtonConnect2400.Size = new Size(0x68, 20);
            this.ButtonConnect2400.TabIndex = 7;
            this.ButtonConnect2400.Text = "Connect";
            this.ButtonConnect2400.UseVisualStyleBackColor = true;
            this.LabelConnectedDevice.AutoSize = true;
            this.LabelConnectedDevice.Location = new Point(140, 0x8f);
            this.LabelConnectedDevice.Name = "LabelConnectedDevice";
            this.LabelConnectedDevice.Size = new Size(0x2b, 13);
            this.LabelConnectedDevice.TabIndex = 8;
            this.LabelConnectedDevice.Text = "Minetra";
            this.ButtonDisConnect.Location = new Point(12, 0xa4);
            this.ButtonDisConnect.Name = "ButtonDisConnect";
            this.ButtonDisConnect.Size = new Size(100, 0x15);
            this.ButtonDisConnect.TabIndex = 9;
            this.ButtonDisConnect.Text = "Disconnect";
            this.ButtonDisConnect.UseVisualStyleBackColor = true;
            this.LabelVersion.AutoSize = true;
            this.LabelVersion.Location = new Point(0xe3, 5);
            this.LabelVersion.Name = "LabelVersion";
            this.LabelVersion.Size = new Size(0x3e, 13);
            this.LabelVersion.TabIndex = 10;
            this.LabelVersion.Text = "Ver 1.00.02";
            this.TimerAnswer.Enabled = true;
            this.ButtonReset.Location = new Point(12, 0xbf);
            this.ButtonReset.Name = "ButtonReset";
            this.ButtonReset.Size = new Size(100, 0x15);
            this.ButtonReset.TabIndex = 12;
            this.ButtonReset.Text = "ResetPort";
            this.ButtonReset.UseVisualStyleBackColor = true;
            this.ButtonRestartPort.Location = new Point(12, 0xda);
            this.ButtonRestartPort.Name = "ButtonRestartPort";
            this.ButtonRestartPort.Size = new Size(100, 0x15);
            this.ButtonRestartPort.TabIndex = 13;
            this.ButtonRestartPort.Text = "RestartPort";
            this.ButtonRestartPort.UseVisualStyleBackColor = true;
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(120, 7);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0x4f, 13);
            this.Label1.TabIndex = 14;
            this.Label1.Text = "WelbeRel";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.ButtonRestartPort);
            this.Controls.Add(this.ButtonReset);
            this.Controls.Add(this.LabelVersion);
            this.Controls.Add(this.ButtonDisConnect);
            this.Controls.Add(this.LabelConnectedDevice);
            this.Controls.Add(this.ButtonConnect2400);
            this.Controls.Add(this.TextBoxRead);
            this.Controls.Add(this.TextBoxCommand);
            this.Controls.Add(this.ReadComPort);
            this.Controls.Add(this.WriteCommand);
            this.Controls.Add(this.PortName);
            this.Controls.Add(this.USBName);
            this.Controls.Add(this.Status);
            this.Name = "InteropUserControl";
            this.Size = new Size(0x13a, 0xf8);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Delegates
        public delegate void ClickEventHandler();
        /// <summary>
        /// Parameterless delegates so the events match the void methods of the COM events
        /// interface.
        /// </summary>
        public delegate void DblClickEventHandler();

        #region Fields

        /// <summary>
        /// Backing fields for the designer-created controls. Code reaches them through the
        /// properties below.
        /// </summary>
        private IContainer components;
        private Label _Status;
        private Label _USBName;
        private Label _PortName;
        private System.Windows.Forms.Timer _Timer;
        private Button _WriteCommand;
        private Button _ReadComPort;
        private TextBox _TextBoxCommand;
        private TextBox _TextBoxRead;
        private Button _ButtonConnect2400;
        private Label _LabelConnectedDevice;
        private System.Windows.Forms.Timer _TimerMessage;
        private Button _ButtonDisConnect;
        private Label _LabelVersion;
        private System.Windows.Forms.Timer _TimerAnswer;
        private Button _ButtonReset;
        private Button _ButtonRestartPort;
        private SerialPort _SerialPort1;
        private Label _Label1;

        #endregion

        #region Properties

        /// <summary>
        /// Synchronized setters lock on the instance during assignment.
        /// </summary>
        internal virtual Label Status
        {
            get
            {
                return this._Status;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Status = value;
            }
        }

        internal virtual Label USBName
        {
            get
            {
                return this._USBName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._USBName = value;
            }
        }

        internal virtual Label PortName
        {
            get
            {
                return this._PortName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._PortName = value;
            }
        }

        /// <summary>
        /// Each timer or button setter detaches the handler from the old instance and attaches it
        /// to the new one. Replacing the instance therefore keeps exactly one handler wired.
        /// </summary>
        internal virtual System.Windows.Forms.Timer Timer
        {
            get
            {
                return this._Timer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._Timer != null)
                {
                    this._Timer.Tick -= new EventHandler(this.Timer_Tick);
                }
                this._Timer = value;
                if (this._Timer != null)
                {
                    this._Timer.Tick += new EventHandler(this.Timer_Tick);
                }
            }
        }

        internal virtual Button WriteCommand
        {
            get
            {
                return this._WriteCommand;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._WriteCommand != null)
                {
                    this._WriteCommand.Click -= new EventHandler(this.WriteCommand_Click);
                }
                this._WriteCommand = value;
                if (this._WriteCommand != null)
                {
                    this._WriteCommand.Click += new EventHandler(this.WriteCommand_Click);
                }
            }
        }

        internal virtual Button ReadComPort
        {
            get
            {
                return this._ReadComPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ReadComPort != null)
                {
                    this._ReadComPort.Click -= new EventHandler(this.ReadComPort_Click);
                }
                this._ReadComPort = value;
                if (this._ReadComPort != null)
                {
                    this._ReadComPort.Click += new EventHandler(this.ReadComPort_Click);
                }
            }
        }

        internal virtual TextBox TextBoxCommand
        {
            get
            {
                return this._TextBoxCommand;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBoxCommand = value;
            }
        }

        internal virtual TextBox TextBoxRead
        {
            get
            {
                return this._TextBoxRead;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._TextBoxRead = value;
            }
        }

        internal virtual Button ButtonConnect2400
        {
            get
            {
                return this._ButtonConnect2400;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ButtonConnect2400 != null)
                {
                    this._ButtonConnect2400.Click -= new EventHandler(this.ButtonConnect_Click);
                }
                this._ButtonConnect2400 = value;
                if (this._ButtonConnect2400 != null)
                {
                    this._ButtonConnect2400.Click += new EventHandler(this.ButtonConnect_Click);
                }
            }
        }

        internal virtual Label LabelConnectedDevice
        {
            get
            {
                return this._LabelConnectedDevice;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LabelConnectedDevice = value;
            }
        }

        internal virtual System.Windows.Forms.Timer TimerMessage
        {
            get
            {
                return this._TimerMessage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._TimerMessage != null)
                {
                    this._TimerMessage.Tick -= new EventHandler(this.TimerMessage_Tick);
                }
                this._TimerMessage = value;
                if (this._TimerMessage != null)
                {
                    this._TimerMessage.Tick += new EventHandler(this.TimerMessage_Tick);
                }
            }
        }

        internal virtual Button ButtonDisConnect
        {
            get
            {
                return this._ButtonDisConnect;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ButtonDisConnect != null)
                {
                    this._ButtonDisConnect.Click -= new EventHandler(this.ButtonDisConnect_Click);
                }
                this._ButtonDisConnect = value;
                if (this._ButtonDisConnect != null)
                {
                    this._ButtonDisConnect.Click += new EventHandler(this.ButtonDisConnect_Click);
                }
            }
        }

        internal virtual Label LabelVersion
        {
            get
            {
                return this._LabelVersion;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._LabelVersion = value;
            }
        }

        internal virtual System.Windows.Forms.Timer TimerAnswer
        {
            get
            {
                return this._TimerAnswer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._TimerAnswer != null)
                {
                    this._TimerAnswer.Tick -= new EventHandler(this.TimerAnswer_Tick);
                }
                this._TimerAnswer = value;
                if (this._TimerAnswer != null)
                {
                    this._TimerAnswer.Tick += new EventHandler(this.TimerAnswer_Tick);
                }
            }
        }

        internal virtual Button ButtonReset
        {
            get
            {
                return this._ButtonReset;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ButtonReset != null)
                {
                    this._ButtonReset.Click -= new EventHandler(this.ButtonReset_Click);
                }
                this._ButtonReset = value;
                if (this._ButtonReset != null)
                {
                    this._ButtonReset.Click += new EventHandler(this.ButtonReset_Click);
                }
            }
        }

        internal virtual Button ButtonRestartPort
        {
            get
            {
                return this._ButtonRestartPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (this._ButtonRestartPort != null)
                {
                    this._ButtonRestartPort.Click -= new EventHandler(this.ButtonRestartPort_Click);

                }
                this._ButtonRestartPort = value;
                if (this._ButtonRestartPort != null)
                {
                    this._ButtonRestartPort.Click += new EventHandler(this.ButtonRestartPort_Click);
                }
            }
        }

        /// <summary>
        /// Created by the designer but not used by any member shown. All port traffic goes through
        /// NewSerialport.
        /// </summary>
        internal virtual SerialPort SerialPort1
        {
            get
            {
                return this._SerialPort1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._SerialPort1 = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return this._Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        #endregion

        /// <summary>
        /// The COM dispatch interface. Clients bind by DispId, so changing a number or a member's
        /// type changes what already compiled clients call.
        /// </summary>
        [Guid("e7c3974e-b7b3-4051-974c-fb009cebe7de")]
        [ComVisible(true)]
        public interface _InteropUserControl
        {
            [DispId(1)]
            bool Visible { get; set; }
            [DispId(2)]
            bool Enabled { get; set; }
            [DispId(3)]
            int ForegroundColor { get; set; }
            [DispId(4)]
            int BackgroundColor { get; set; }
            [DispId(5)]
            Image BackgroundImage { get; set; }
            [DispId(6)]
            void Refresh();
            [DispId(7)]
            string FullPortNameText { get; }
            [DispId(8)]
            string FullUsbNameText { get; }
            [DispId(9)]
            string TryToConnectDevice { get; }
            [DispId(10)]
            string ClosePort { get; }
            [DispId(11)]
            string TryToDisConnectDevice { get; }
            [DispId(12)]
            string ConnectedIconDevice { get; }
            [DispId(13)]
            bool UsbPortOpen { get; }
            [DispId(14)]
            string IconVersion { get; }
            [DispId(15)]
            string ConnectedDeviceType { get; }
            [DispId(16)]
            bool BytesInBuffer { get; }
            /// <summary>
            /// A property rather than a method, so each read by a COM client consumes one byte from
            /// the port.
            /// </summary>
            [DispId(17)]
            byte ReadByte { get; }
            [DispId(18)]
            string ReadAnswer { get; }
            /// <summary>
            /// Setting this sends raw text at the current BaudRate, and reading it returns
            /// Status.Text.
            /// </summary>
            [DispId(19)]
            string WriteToComPort { get; set; }
        }

        // Events
        [ComVisible(true)]
        [Guid("9ff821cf-11e4-49d2-90dc-cac7fb8c80c4"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        public interface __InteropUserControl
        {
            // Methods
            [DispId(1)]
            void Click();
            /// <summary>
            /// The events interface the host connects to. DispIds 1 and 2 match Click and DblClick,
            /// which the control's own click handlers raise.
            /// </summary>
            [DispId(2)]
            void DblClick();
        }
    }
}
