using System;
using System.Windows.Forms;

namespace MineTra
{
    /// <summary>
    /// Control panel of the 202 module. Its buttons start the 202 exchanges of Module202 (on the
    /// 9600 channel of FormCommunication); Module202 fills its boxes with the answers, the repeat
    /// counter, the command errors and the log values with their min, max and mean. The
    /// transmitter classes drive the same exchanges through its button handlers.
    /// </summary>
    public partial class Form202Control
    {
        public Form202Control()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        // The singleton instance
        private static Form202Control defaultInstance;

        public static Form202Control Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new Form202Control();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Each tick runs the state machine of the current exchange (timeout, repeat, answer).
        /// </summary>
        private void TimerCommunication_Tick(object sender, EventArgs e)
        {
            Module202.RS232_Com_Timer();
        }

        /// <summary>
        /// Each tick sends the next log command while the log runs, and ends the log after a stop.
        /// </summary>
        private void TimerLog_Tick(object sender, EventArgs e)
        {
            Module202.Log_Timer();
        }

        // Command 02
        public void ButtonReadID_Click(object sender, EventArgs e)
        {
            Module202.ReadID("First");
        }

        // Command 01: writes the identity boxes
        public void ButtonWriteID_Click(object sender, EventArgs e)
        {
            Module202.WriteID("First");
        }

        // Command 04
        public void ButtonReadConfig_Click(object sender, EventArgs e)
        {
            Module202.ReadConfig("First");
        }

        /// <summary>
        /// Command 03: sends Module202.Write202Device, which the caller has filled.
        /// </summary>
        public void ButtonWriteConfig_Click(object sender, EventArgs e)
        {
            Module202.WriteConfig("First");
        }

        // Command 07
        public void ButtonReadFactory_Click(object sender, EventArgs e)
        {
            Module202.ReadFactory("First");
        }

        // Command 06: factory defaults with the calibration boxes
        public void ButtonSaveFactory_Click(object sender, EventArgs e)
        {
            Module202.WriteFactory("First");
        }

        // Command 05 for each calibration point
        public void ButtonWrite0R_Click(object sender, EventArgs e)
        {
            Module202.CalibrateLow("First");
        }

        public void ButtonWrite200R_Click(object sender, EventArgs e)
        {
            Module202.CalibrateMiddle("First");
        }

        public void ButtonWrite400R_Click(object sender, EventArgs e)
        {
            Module202.CalibrateHigh("First");
        }

        /// <summary>
        /// Fills the calibration boxes from the factory values of the last factory read.
        /// </summary>
        public void ButtonCopyFactory_Click(object sender, EventArgs e)
        {
            Module202.CopyFactorytoCalibration();
        }

        public void ButtonClearCalibration_Click(object sender, EventArgs e)
        {
            Module202.ClearCalibrationData();
            Module202.ClearCalibrationDacData();
        }

        /// <summary>
        /// Command 09. Called again by Module202.Log_Timer for each next log reading.
        /// </summary>
        public void ButtonStartLog_Click(object sender, EventArgs e)
        {
            Module202.StartLog("First");
        }

        /// <summary>
        /// Stops the log: no further 09 is sent and TimerLog ends on its next tick.
        /// </summary>
        public void ButtonStopLog_Click(object sender, EventArgs e)
        {
            Module202.Stop202Log = true;
            Module202.LogMode202 = Module202.LogState.CommandStop;
        }

        public void ButtonClearMaxMin_Click(object sender, EventArgs e)
        {
            Module202.ClearMaxMinCurrent();
            Module202.ClearMaxMinTemperature();
            Module202.ClearMaxMinResistance();
            Module202.ClearMaxMinAD1();
            Module202.ClearMaxMinAD2();
        }

        public void ButtonClearMean_Click(object sender, EventArgs e)
        {
            Module202.ClearMeanCurrent();
            Module202.ClearMeanTemperature();
            Module202.ClearMeanResistance();
            Module202.ClearMeanAD1();
            Module202.ClearMeanAD2();
        }

        // Command 08 with the current in TextBoxOutputCurrent
        public void ButtonStartSimulation_Click(object sender, EventArgs e)
        {
            Module202.StartSimulation("First");
        }

        // Command 00
        public void ButtonStopSimulation_Click(object sender, EventArgs e)
        {
            Module202.StopSimulation("First");
        }

        /// <summary>
        /// Abandons the running exchange: the timer stops, the state machine is ready for the next
        /// command and the buttons are free again.
        /// </summary>
        public void ButtonStop_Click(object sender, EventArgs e)
        {
            TimerCommunication.Enabled = false;
            Module202.Timer_RS232_9600_State = Module202.CommunicationStatusDef.ComInit;
            Module202.RS232_RepeatCommandCounter = 0;
            TextBoxTimerStatus.Text = "STOP";
            Module202.MyButtonsOn();
        }
    }
}
