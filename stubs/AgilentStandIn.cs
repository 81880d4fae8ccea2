// Stand-in for the Agilent 34405A / 34410A multimeters and their IVI-COM drivers, which this
// machine lacks (no IVI/VISA/Agilent package is served and Mono has no COM). Each class carries the
// ProgId of the real driver, so Interaction.CreateObject in FormAgilent makes it under Mono, and
// implements the embedded interop interfaces of MineTra (Agilent/ and Ivi/). The meter stores what
// the program writes (range, NPLC, timeout, calibration message, display) and returns it when read;
// a reading returns the voltage the transmitter's loop current makes across the 10 ohm shunt at the
// meter input: the current (mA) in <bench>/loop_mA, the bench of stubs/instruments/instruments.py
// ($STANDIN_BENCH, default /tmp/standin-bench): a number, or the 201 stand-in's state file
// (DEV201_STATE=<bench>/loop_mA) with its "current_ma"; 0 without a transmitter.
using System;
using System.Runtime.InteropServices;
using Agilent.Agilent34405.Interop;
using Agilent.Agilent34410.Interop;
using Ivi.Driver.Interop;

namespace MineTra.StandIn
{
    /// <summary>
    /// What both meters share: the driver session, the input and the identity.
    /// </summary>
    public abstract class AgilentMeterStandIn : IIviDriverIdentity, IIviDriverUtility
    {
        /// <summary>
        /// Shunt (ohm) in the loop across which the meter measures: 1 µV per 0.1 µA.
        /// </summary>
        public const double ShuntOhm = 10.0;

        /// <summary>
        /// DC voltage (V) at the meter input, the same for every meter instance (the loop the
        /// meter is connected to): the transmitter stand-in's loop current across the shunt.
        /// </summary>
        public static double InputVoltage
        {
            get
            {
                string bench = Environment.GetEnvironmentVariable("STANDIN_BENCH");
                string file = System.IO.Path.Combine(string.IsNullOrEmpty(bench) ? "/tmp/standin-bench" : bench, "loop_mA");
                string text = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file).Trim() : "";
                if (text.StartsWith("{"))
                    text = System.Text.RegularExpressions.Regex.Match(text, "\"current_ma\"\\s*:\\s*([-+0-9.eE]+)").Groups[1].Value;
                double milliAmpere;
                if (!double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out milliAmpere))
                    return 0.0;  // no transmitter in the loop
                return milliAmpere / 1000.0 * ShuntOhm;
            }
        }

        /// <summary>
        /// Resource of the open session, null while closed.
        /// </summary>
        public string ResourceName { get; private set; }

        protected readonly string Model;
        protected double LastReading;
        protected bool Initiated;
        public int TimeoutMilliseconds { get; set; } = 2000;
        public string Message { get; set; } = "";

        protected AgilentMeterStandIn(string model)
        {
            Model = model;
        }

        public void Initialize(string ResourceName, bool IdQuery, bool Reset, string OptionString)
        {
            if (string.IsNullOrEmpty(ResourceName))
                throw new COMException("Invalid resource name");
            this.ResourceName = ResourceName;
            if (Reset)
                this.Reset();
        }

        public void Close()
        {
            ResourceName = null;
            Initiated = false;
        }

        protected void CheckSession()
        {
            if (ResourceName == null)
                throw new COMException("Driver session is not initialized");
        }

        public void Initiate()
        {
            CheckSession();
            LastReading = InputVoltage;
            Initiated = true;
        }

        protected double FetchReading()
        {
            CheckSession();
            if (!Initiated)
                throw new COMException("Fetch without Initiate");
            Initiated = false;
            return LastReading;
        }

        public void WaitForOperationComplete(int MaxTimeMilliseconds)
        {
            CheckSession();
        }

        public abstract void Reset();

        public void SelfTest(ref int TestResult, ref string TestMessage)
        {
            CheckSession();
            TestResult = 0;
            TestMessage = "Self test passed";
        }

        public string SCPIVersion { get { CheckSession(); return "1994.0"; } }
        public string SerialNumber { get { CheckSession(); return "SIM" + Model; } }

        // IIviDriverIdentity
        public string Description { get { return "IVI-COM driver for the " + Model + " (stand-in)"; } }
        public string Revision { get { return "0.0 stand-in"; } }
        public string Vendor { get { return "Agilent Technologies"; } }
        public string InstrumentManufacturer { get { CheckSession(); return "Agilent Technologies"; } }
        public string InstrumentModel { get { CheckSession(); return Model; } }
        public string InstrumentFirmwareRevision { get { CheckSession(); return "0.0 stand-in"; } }
    }

    [ProgId("Agilent34405.Agilent34405"), ComVisible(true)]
    public class Agilent34405StandIn : AgilentMeterStandIn, IAgilent34405, IAgilent34405Calibration, IAgilent34405DCVoltage,
        IAgilent34405Display, IAgilent34405Measurement, IAgilent34405System, IAgilent34405Voltage
    {
        public Agilent34405StandIn() : base("34405A")
        {
        }

        public IIviDriverIdentity Identity { get { return this; } }
        public IIviDriverUtility Utility { get { return this; } }
        public IAgilent34405Calibration Calibration { get { return this; } }
        public IAgilent34405Display Display { get { return this; } }
        public IAgilent34405Measurement Measurement { get { return this; } }
        public IAgilent34405System System { get { return this; } }
        public IAgilent34405Voltage Voltage { get { return this; } }
        public IAgilent34405DCVoltage DCVoltage { get { return this; } }

        public double Range { get; set; } = 10.0;
        public bool DisplayEnabled { get; set; } = true;

        public double Fetch()
        {
            return FetchReading();
        }

        public override void Reset()
        {
            Range = 10.0;
            DisplayEnabled = true;
        }
    }

    [ProgId("Agilent34410.Agilent34410"), ComVisible(true)]
    public class Agilent34410StandIn : AgilentMeterStandIn, IAgilent34410, IAgilent34410Calibration, IAgilent34410DCVoltage,
        IAgilent34410Display, IAgilent34410Measurement, IAgilent34410System, IAgilent34410Voltage
    {
        public Agilent34410StandIn() : base("34410A")
        {
        }

        public IIviDriverIdentity Identity { get { return this; } }
        public IIviDriverUtility Utility { get { return this; } }
        public IAgilent34410Calibration Calibration { get { return this; } }
        public IAgilent34410Display Display { get { return this; } }
        public IAgilent34410Measurement Measurement { get { return this; } }
        public IAgilent34410System System { get { return this; } }
        public IAgilent34410Voltage Voltage { get { return this; } }
        public IAgilent34410DCVoltage DCVoltage { get { return this; } }

        public double NPLC { get; set; } = 10.0;

        /// <summary>
        /// Line cleared last (1 or 2).
        /// </summary>
        public int ClearedDisplayLine { get; private set; }

        public void ClearDisplay(int DisplayLine)
        {
            ClearedDisplayLine = DisplayLine;
        }

        public double[] Fetch()
        {
            return new[] { FetchReading() };
        }

        public void Abort()
        {
            CheckSession();
            Initiated = false;
        }

        public override void Reset()
        {
            NPLC = 10.0;
        }
    }
}
