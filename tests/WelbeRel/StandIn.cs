using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Tests.WelbeRel
{
    /// <summary>Runs stubs/interface/interface.py (the USB interface) for the time of a test.</summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;

        /// <summary>The stand-in's port: STANDIN_PORT, else /dev/ttyUSB9.</summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("STANDIN_PORT") ?? "/dev/ttyUSB9";

        public StandIn(string device = "PT1003W_01", string play = null)
        {
            // Without the library SerialPort.Open fails on the pseudo-terminal and the control waits in a MsgBox.
            if (!(Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("libmodemlines.so"))
                throw new InvalidOperationException("run the tests with LD_PRELOAD=stubs/modemlines/libmodemlines.so");
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs/interface/interface.py"))) dir = Path.GetDirectoryName(dir);
            process = Process.Start(new ProcessStartInfo("python3", $"{dir}/stubs/interface/interface.py --port {Port} --device \"{device}\"" + (play == null ? "" : " --play " + play))
                { UseShellExecute = false, RedirectStandardOutput = true });
            process.StandardOutput.ReadLine(); // "ready <port> <pts>"
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }

        /// <summary>Runs the message loop (the control's timers) until done() or 5 s.</summary>
        public static bool Pump(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; Thread.Sleep(20)) Application.DoEvents();
            return done();
        }

        public static object Call(object target, string name, params object[] args) =>
            (target as Type ?? target.GetType()).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance)
                .Invoke(target is Type ? null : target, args);

        public static object Field(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }
}
