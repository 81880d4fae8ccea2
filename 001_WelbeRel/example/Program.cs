// Example host of the WelbeRel control: a form that holds the control, connects the device behind
// the USB interface once the form is shown, and shows in its title what the host reads from the
// control (port, device type) and the Click/DblClick events that reach it.
// Run: see 001_WelbeRel/README.md.
using System;
using System.Windows.Forms;
using WelbeRel;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        var form = new Form { Text = "WelbeRel example", Width = 360, Height = 300 };
        var control = new InteropUserControl { Dock = DockStyle.Fill };
        control.Click += () => form.Text = "Click from " + control.FullPortNameText;
        control.DblClick += () => form.Text = "DblClick from " + control.FullPortNameText;
        form.Controls.Add(control);
        var shown = new Timer { Interval = 500 };
        shown.Tick += (s, e) =>
        {
            shown.Stop();
            form.Text = "Connecting " + control.FullPortNameText + " " + control.TryToConnectDevice;
            var connected = new Timer { Interval = 500 };
            connected.Tick += (s2, e2) =>
            {
                connected.Stop();
                form.Text = control.FullPortNameText + ": " + control.ConnectedDeviceType.Trim();
            };
            connected.Start();
        };
        form.Shown += (s, e) => shown.Start();
        Application.Run(form);
    }
}
