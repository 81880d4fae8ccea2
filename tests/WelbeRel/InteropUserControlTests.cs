/*
 * Tests drive InteropUserControl against the USB interface process that StandIn starts, and pump
 * the WinForms message loop so the control's timers can find the port, connect and exchange bytes.
 * Each test creates the StandIn before the control, so the control is disposed first and the
 * interface goes away last. Private handlers, fields and the static registration methods are
 * reached through StandIn's Call and Field reflection helpers. xUnit runs tests in the same named
 * collection one after another, never in parallel.
 */
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using WelbeRel;
using Xunit;
using static Tests.WelbeRel.StandIn;

namespace Tests.WelbeRel
{
    [Collection("Interface stand-in")]
    public class InteropUserControlTests
    {
        /// <summary>
        /// Reads TryToConnectDevice only for its side effect, then pumps until a device type is
        /// reported; the assert fails if none arrives within Pump's five seconds.
        /// </summary>
        static InteropUserControl Connected()
        {
            var c = new InteropUserControl();
            _ = c.TryToConnectDevice;
            Assert.True(Pump(() => c.ConnectedDeviceType != ""));
            return c;
        }

        [Fact]
        public void FindsTheInterfaceAndKeepsChecking()
        {
            new StandIn().Dispose(); // leaves the registry keys, takes the port away
            // The control starts with no port present, and Pump then shows that it keeps polling
            // and opens the port once a new StandIn appears.
            using (var c = new InteropUserControl())
            {
                Assert.False(c.UsbPortOpen);
                using (new StandIn())
                    Assert.True(Pump(() => c.UsbPortOpen));
                Assert.Equal(Port, c.FullPortNameText);
                Assert.Equal($"USB Serial Port ({Port})", c.FullUsbNameText);
            }
        }

        [Fact]
        public void ConnectsTheDeviceAtItsBaudRate()
        {
            using (new StandIn("MINIPAQ"))
            using (var c = Connected())
            {
                // The reported name is padded: seven letters plus three spaces.
                Assert.Equal("MINIPAQ   ", c.ConnectedDeviceType);
                Assert.Equal("MINIPAQ   ", c.ConnectedIconDevice);
                c.WriteToComPort = "x";
                // The write comes first; the rate is then read from the private NewSerialport
                // field.
                Assert.Equal(2400, ((SerialPort)Field(c, "NewSerialport")).BaudRate);
            }
        }

        [Fact]
        public void WritesACommandAndReadsTheAnswer()
        {
            using (new StandIn())
            using (var c = Connected())
            {
                c.WriteToComPort = ":x23000000000000!";
                Assert.Equal(":x23000000000000!", c.ReadAnswer);
                c.WriteToComPort = "A";
                Assert.True(Pump(() => c.BytesInBuffer));
                Assert.Equal((byte)'A', c.ReadByte);
                // Exactly one byte came back, so the buffer is empty after a single read.
                Assert.False(c.BytesInBuffer);
            }
        }

        [Fact]
        public void DisconnectsResetsAndClosesThePort()
        {
            using (new StandIn())
            using (var c = Connected())
            {
                Assert.Equal("", c.TryToDisConnectDevice);
                string heard = ""; // after OFF USB the interface is idle and says so
                // The lambda captures heard, so each pump pass appends one waiting character until
                // the text contains the marker.
                Assert.True(Pump(() => (heard += c.BytesInBuffer ? (char)c.ReadByte + "" : "").Contains("INORICON")));
                Assert.Equal("OK", c.ClosePort);
                Assert.False(((SerialPort)Field(c, "NewSerialport")).IsOpen);
                // The handler runs with null sender and arguments; the port stays closed, so a
                // write reads back 0 instead of the echoed byte.
                Call(c, "ButtonReset_Click", null, null);
                Assert.False(c.BytesInBuffer);
                c.WriteToComPort = "A";
                Assert.Equal(0, c.ReadByte);
            }
        }

        [Fact]
        public void ReadsNothingWhenTheClosedPortCannotBeOpenedAgain()
        {
            // Declared outside the block so that the control outlives the StandIn.
            InteropUserControl c;
            using (new StandIn())
            {
                c = Connected();
                Assert.Equal("OK", c.ClosePort);
            } // the interface is unplugged: the port cannot be opened again
            using (c)
            {
                Assert.False(c.BytesInBuffer);
                Assert.Equal(0, c.ReadByte);
            }
        }

        [Fact]
        public void RestartPortAfterResetWritesAndReadsAgain()
        {
            using (new StandIn())
            using (var c = Connected())
            {
                Call(c, "ButtonReset_Click", null, null);
                // Restarting after a reset reopens the port, so the echo arrives again.
                Call(c, "ButtonRestartPort_Click", null, null);
                c.WriteToComPort = "A";
                Assert.True(Pump(() => c.BytesInBuffer));
                Assert.Equal((byte)'A', c.ReadByte);
            }
        }

        [Fact]
        public void HostPropertiesAndEvents()
        {
            using (new StandIn())
            using (var c = new InteropUserControl())
            {
                c.ForegroundColor = 0x0000FF; // OLE colours are 0xBBGGRR
                c.BackgroundColor = 0xFF0000;
                // 0x0000FF read as 0xBBGGRR is red, and 0xFF0000 is blue.
                Assert.Equal(Color.Red.ToArgb(), c.ForeColor.ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), c.BackColor.ToArgb());
                Assert.Equal(0xFF0000, c.BackgroundColor);
                c.Enabled = false;
                Assert.False(((Control)c).Enabled);
                Assert.Equal("Ver 1.00.02", c.IconVersion);
                int clicks = 0, doubleClicks = 0;
                c.Click += () => clicks++;
                c.DblClick += () => doubleClicks++;
                // The protected On methods are invoked by reflection and each raises the host
                // delegate once.
                Call(c, "OnClick", System.EventArgs.Empty);
                Call(c, "OnDoubleClick", System.EventArgs.Empty);
                Assert.Equal((1, 1), (clicks, doubleClicks));
            }
        }

        [Fact]
        public void RegistersAndUnregistersForCom()
        {
            var t = typeof(InteropUserControl);
            string key = @"CLSID\{" + InteropUserControl.ClassId + "}";
            // Register takes the type as its argument and writes the CLSID key.
            Call(t, "Register", t);
            using (var k = Registry.ClassesRoot.OpenSubKey(key))
            {
                Assert.Equal(t.FullName, k.OpenSubKey("InprocServer32").GetValue("Class"));
                Assert.Equal("131457", k.OpenSubKey("MiscStatus").GetValue(""));
                Assert.NotNull(k.OpenSubKey("Control"));
            }
            Call(t, "Unregister", t);
            // Unregister removes the whole CLSID key, not only its subkeys.
            Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
        }
    }
}
