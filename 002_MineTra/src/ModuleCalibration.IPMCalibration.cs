/*
 * Prepares a measuring device and its attached reference calibrator for a sequence of calibration
 * steps, and collects the readings of one step. Each Setup_ method sets the calibrator through the
 * FormMartel3001 or FormFluke525A forms and configures the channel combo boxes on FormParameter.
 * It also stages parameter values in the ModuleUser and ModuleFactory objects and fills
 * ModuleFormParameter.CommandArray with an ordered list of Read and Write commands. NextStateIPM
 * moves the shared IPMCalibrationMode through the 100 mV, 1000 mV, 50 mV and resistance phases and
 * then the save states. On the way out of WaitSaveOPM it calls UpDateHartSerialNumber, which
 * advances a serial number kept in the registry and shows the ready dialog.
 * CalculateMedian100mVParameter copies the hex minimum, median and maximum readings shown on the
 * form into static fields.
 */
#define DEBUG
using System.Windows.Threading;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;


namespace MineTra
{
    internal sealed partial class ModuleCalibration
    {

        /// <summary>
        /// Sets Index to the zero-based position of the first occurrence of MyTest in Instring and
        /// returns true when it is found. The search always starts at the beginning of Instring, so
        /// the value Index holds on entry is ignored and overwritten. For example, Instring "AB;C"
        /// with MyTest ";" gives Index 2 and true, while "ABC" gives Index -1 and false.
        /// </summary>
        static bool NextChar(ref int Index, string Instring, string MyTest)
        {

            bool NextChar = false;

            //******************************************************
            // NextChar 
            // findes alle karakterer frem til myTeast som ikke skal indgå i streng.
            // Funktionen inkrementere IndexValue
            // og returnere True hvis der er flere gyldige tegn i streng
            // Find alle karakterer frem til myTeast som ikke skal indgå i streng
            //******************************************************

            NextChar = true;
            Index = Instring.IndexOf(MyTest);

            // IndexOf reports no match as -1, so -1 is the only case that returns false.
            if (Index == -1)
            {
                NextChar = false;
            }

            return NextChar;
        }

        /// <summary>
        /// Resets slots 0 to 199 of the five shared string arrays to empty strings. Each array must
        /// have at least 200 elements, or the loop throws IndexOutOfRangeException part way through
        /// and leaves later slots uncleared.
        /// </summary>
        private static void ClearArray_1()
        {
            int Index = 0;

            for (Index = 0; Index <= 199; Index++)
            {
                Array_1[Index] = "";
                Array_2[Index] = "";
                Array_3[Index] = "";
                Array_4[Index] = "";
                Array_5[Index] = "";
            }

        }

       

        public static void Setup_100mV()
        {
            // Index is the next CommandArray slot to fill, and the command list starts at slot 1,
            // not 0.
            int Index = 1;
            
            ModuleFormParameter.NoAnswerIsExpected = "Done";

            // The status label shows WAIT while the device and calibrator are being set up.
            FormParameter.Default.LabelCalibrationStatus.Text = "WAIT";

            // The calibrator is driven only when an instrument is connected, but the channel setup
            // and command list below are built in either case.
            if (InstrumentConnected == true)
            {
                FormMartel3001.Default.ComboBoxSerialPort.Text = FormMartel3001.Default.ComboBoxSerialPort.Text;
                // The click handlers are called directly with null sender and arguments, so they
                // must not rely on either. The command text has to be in the combo box before the
                // handler runs.
                FormMartel3001.Default.ComboBoxCommand_3001.Text = "REMOTE";
                FormMartel3001.Default.ButtonDirectCommand_Click(null, null);
                // Voltage mode and the value INSTRUMENT_LOW_mV are both set on the form before the
                // send handler is invoked, because that handler is what transmits them.
                FormMartel3001.Default.RadioButtonVoltage.Checked = true;
                FormMartel3001.Default.TextBoxCommand.Text = INSTRUMENT_LOW_mV;
                FormMartel3001.Default.ButtonSendCommand_Click(null, null);
            }

            // Channel 2 is switched fully off so that it stays out of this measurement.
            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            // Channel 1 goes to Off before its final values, so every channel 1 combo box actually
            // changes value, even if it already held EMF, G12 or Voltage.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Final channel 1 setup for this step: EMF connection, gain G12, Voltage sensor, and
            // no user linearisation.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "EMF";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G12";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Voltage";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;


            //**************** Set channel 1 ***************
            // P1002 aktiv kanal
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            // The current P1002 value is kept in PC_P1002_COPY before it is zeroed. Reversing
            // these two lines would lose the original. RestoreChannel1 flags that the copy was
            // taken.
            ModuleUser.PC_P1002.Value = 0u;
            ModuleFormParameter.RestoreChannel1 = true;
            // The same pattern follows each staged value: GetParameter is called with the
            // parameter name, and AnswerText then shows the staged value as text.
            ModuleFormParameter.GetParameter("P1002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;
            // Index is forced back to 1 here, so the first command always lands in slot 1 whatever
            // happened above.
            Index = 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";

            // P2002 aktiv kanal
            ModuleUser.PC_P2002_COPY.Value = ModuleUser.PC_P2002.Value;
            // P2002 is handled like P1002: it is copied, zeroed and flagged through
            // RestoreChannel2 before being queued for writing.
            ModuleUser.PC_P2002.Value = 0u;
            ModuleFormParameter.RestoreChannel2 = true;
            ModuleFormParameter.GetParameter("P2002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";


            // P0505 Konfiguration Kanal 1
            ModuleUser.PC_P0505.Value = 0;
            ModuleFormParameter.GetParameter("P0505"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;

            // P0510 Linear built-in gain 
            ModuleUser.PC_P0510.Value = 100000;
            ModuleFormParameter.GetParameter("P0510"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0510.StringValue;


            // P0511 Kompliensfunktion built-in gain
            ModuleUser.PC_P0511.Value = 0;
            ModuleFormParameter.GetParameter("P0511"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0511.StringValue;

            // P0237 INSTRUMENT_TEST_LOW_100mv channel 1 
            ModuleFactory.PC_P0237.Value = 208335;
            ModuleFormParameter.GetParameter("P0237"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0237.StringValue;

            // P0239 INSTRUMENT_NOM_LOW_100mv channel 1
            ModuleFactory.PC_P0239.Value = 208335;
            ModuleFormParameter.GetParameter("P0239"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0239.StringValue;

            // P0241 INSTRUMENT_TEST_LOW_100mv, channel 2
            ModuleFactory.PC_P0241.Value = 208335;
            ModuleFormParameter.GetParameter("P0241"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0241.StringValue;

            // P0243 INSTRUMENT_TEST_LOW_100mv, channel 2
            ModuleFactory.PC_P0243.Value = 208335;
            ModuleFormParameter.GetParameter("P0243"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0243.StringValue;

            // With P1002 and P2002 in slots 1 and 2, the list continues as: slot 3 reads P0100,
            // slots 4 to 7 write the four factory values, and slots 8 to 10 write P0505, P0510 and
            // P0511. Slots 11 and 12 write P1002 and P2002 again, and slot 13 reads P0217.
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0100\\Read";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0237\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0239\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0241\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0243\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0510\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0511\\Write";
            Index = Index + 1;
            // P1002 and P2002 are queued a second time near the end of the list, in addition to
            // slots 1 and 2.
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";

            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0217\\Read";

            // Slots 14 and 15 are set to empty strings right after the last real command.
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";

        }

       

        /// <summary>
        /// Same flow as Setup_100mV, but for the 1000 mV step. The calibrator is sent "1", channel
        /// 1 uses gain G1 with the High Voltage sensor, P0510 is staged as 1000000, and factory
        /// parameters P0226, P0228, P0230 and P0232 are each staged as 2500000.
        /// </summary>
        public static void Setup_1000mV()
        {

            int Index = 1;
            ModuleFormParameter.NoAnswerIsExpected = "Done";

            FormParameter.Default.LabelCalibrationStatus.Text = "WAIT";

            if (InstrumentConnected == true)
            {
                FormMartel3001.Default.ComboBoxSerialPort.Text = FormMartel3001.Default.ComboBoxSerialPort.Text;
                FormMartel3001.Default.ComboBoxCommand_3001.Text = "REMOTE";
                FormMartel3001.Default.ButtonDirectCommand_Click(null, null);
                FormMartel3001.Default.RadioButtonVoltage.Checked = true;
                FormMartel3001.Default.TextBoxCommand.Text = "1";
                FormMartel3001.Default.ButtonSendCommand_Click(null, null);
                // PC_P0217 is set to 2500000 only inside the connected branch. Without an
                // instrument it keeps whatever value it had before.
                ModuleFactory.PC_P0217.Value = 2500000;
            }

            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Channel 1 ends as EMF with gain G1 and the High Voltage sensor, unlike the G12 and
            // Voltage setup of the 100 mV step.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "EMF";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G1";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "High Voltage";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;


            //**************** Set channel 1 ***************
            // P1002 
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            ModuleUser.PC_P1002.Value = 0u;
            ModuleFormParameter.RestoreChannel1 = true;
            ModuleFormParameter.GetParameter("P1002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;
            // Index is reset to 1 so this list overwrites the previous step's list from the same
            // first slot.
            Index = 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";

            // P2002

            ModuleUser.PC_P2002_COPY.Value = ModuleUser.PC_P2002.Value;
            ModuleUser.PC_P2002.Value = 0u;
            ModuleFormParameter.RestoreChannel2 = true;
            ModuleFormParameter.GetParameter("P2002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";


            // P0505 Konfiguration
            ModuleUser.PC_P0505.Value = 0;
            ModuleFormParameter.GetParameter("P0505"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;

            // P0510 Setup Linear gain 
            ModuleUser.PC_P0510.Value = 1000000;
            ModuleFormParameter.GetParameter("P0510"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0510.StringValue;


            // P0511 Setup Kompliensfunktion
            ModuleUser.PC_P0511.Value = 0;
            ModuleFormParameter.GetParameter("P0511"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0511.StringValue;

            // P0226 Setup TEST_HIGH_1000mv 
            ModuleFactory.PC_P0226.Value = 2500000;
            ModuleFormParameter.GetParameter("P0226"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0226.StringValue;


            // P0228 Setup  Setup INSTRUMENT_NOM_HIGH_1000mv
            ModuleFactory.PC_P0228.Value = 2500000;
            ModuleFormParameter.GetParameter("P0228"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0228.StringValue;

            // P0230 Setup  Setup INSTRUMENT_NOM_HIGH_1000mv
            ModuleFactory.PC_P0230.Value = 2500000;
            ModuleFormParameter.GetParameter("P0230"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0230.StringValue;

            // P0232 Setup  Setup INSTRUMENT_NOM_HIGH_1000mv
            ModuleFactory.PC_P0232.Value = 2500000;
            ModuleFormParameter.GetParameter("P0232"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0232.StringValue;

            // Resulting list: slots 1 and 2 write P1002 and P2002, slot 3 reads P0100, and slots 4
            // to 7 write P0226 to P0232. Slots 8 to 10 write P0505, P0510 and P0511, slots 11 and
            // 12 write P1002 and P2002 again, slot 13 reads P0228, and slots 14 and 15 are empty.
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0100\\Read";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0226\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0228\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0230\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0232\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0510\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0511\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";

            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0228\\Read";

            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";

        }




        /// <summary>
        /// Same structure as Setup_100mV, with the same channel setup and the same staged values.
        /// The differences are that the calibrator is sent "0.05", PC_P0217 is set when an
        /// instrument is connected, and the command list differs.
        /// </summary>
        public static void Setup_Low_100mV()
        {
            int Index = 1;

            ModuleFormParameter.NoAnswerIsExpected = "Done";

            FormParameter.Default.LabelCalibrationStatus.Text = "WAIT";

            if (InstrumentConnected == true)
            {
                FormMartel3001.Default.ComboBoxSerialPort.Text = FormMartel3001.Default.ComboBoxSerialPort.Text;
                FormMartel3001.Default.ComboBoxCommand_3001.Text = "REMOTE";
                FormMartel3001.Default.ButtonDirectCommand_Click(null, null);
                FormMartel3001.Default.RadioButtonVoltage.Checked = true;
                // This step sends the text "0.05" to the calibrator, compared with
                // INSTRUMENT_LOW_mV in Setup_100mV and "1" in Setup_1000mV.
                FormMartel3001.Default.TextBoxCommand.Text = "0.05";
                FormMartel3001.Default.ButtonSendCommand_Click(null, null);
                // Initialisere nulpunkt
                ModuleFactory.PC_P0217.Value = 2500000;
            }

            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "EMF";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G12";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Voltage";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;


            //**************** Set channel 1 ***************
            // P1002 aktiv kanal
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            ModuleUser.PC_P1002.Value = 0u;
            ModuleFormParameter.RestoreChannel1 = true;
            ModuleFormParameter.GetParameter("P1002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;
            // The list starts at slot 1 again, replacing any previous list entry by entry.
            Index = 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";

            // P2002 aktiv kanal
            ModuleUser.PC_P2002_COPY.Value = ModuleUser.PC_P2002.Value;
            ModuleUser.PC_P2002.Value = 0u;
            ModuleFormParameter.RestoreChannel2 = true;
            ModuleFormParameter.GetParameter("P2002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";


            // P0505 Konfiguration Kanal 1
            ModuleUser.PC_P0505.Value = 0;
            ModuleFormParameter.GetParameter("P0505"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;

            // P0510 Linear built-in gain 
            ModuleUser.PC_P0510.Value = 100000;
            ModuleFormParameter.GetParameter("P0510"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0510.StringValue;


            // P0511 Kompliensfunktion built-in gain
            ModuleUser.PC_P0511.Value = 0;
            ModuleFormParameter.GetParameter("P0511"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0511.StringValue;

            // P0237 INSTRUMENT_TEST_LOW_100mv channel 1 
            ModuleFactory.PC_P0237.Value = 208335;
            ModuleFormParameter.GetParameter("P0237"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0237.StringValue;

            // P0239 INSTRUMENT_NOM_LOW_100mv channel 1
            ModuleFactory.PC_P0239.Value = 208335;
            ModuleFormParameter.GetParameter("P0239"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0239.StringValue;

            // P0241 INSTRUMENT_TEST_LOW_100mv, channel 2
            ModuleFactory.PC_P0241.Value = 208335;
            ModuleFormParameter.GetParameter("P0241"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0241.StringValue;

            // P0243 INSTRUMENT_TEST_LOW_100mv, channel 2
            ModuleFactory.PC_P0243.Value = 208335;
            ModuleFormParameter.GetParameter("P0243"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0243.StringValue;

            // This list is one entry longer than Setup_100mV: P0505 is written both in slot 4,
            // before the factory values, and again in slot 9. The final read in slot 14 is P0239,
            // and the empty strings go into slots 15 and 16.
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0100\\Read";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0237\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0239\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0241\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0243\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0510\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0511\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";
            Index = Index + 1;
            // The closing read here is P0239, whereas Setup_100mV ends with a read of P0217.
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0239\\Read";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";

        }

        /// <summary>
        /// Prepares the resistance step. The calibrator is put into RTD resistance mode at
        /// INSTRUMENT_RESISTOR, channel 1 is set to four-wire Resistance with gain G1, P0510 is
        /// staged as 4000000, and the four factory parameters P0208 to P0211 are staged as
        /// RESISTOR_NOM.
        /// </summary>
        public static void Setup_Resistance()
        {

            int Index = 1;

            ModuleFormParameter.NoAnswerIsExpected = "Done";

            FormParameter.Default.LabelCalibrationStatus.Text = "WAIT";

            // The Martel calibrator is driven only when it is marked online as well as connected.
            if ((InstrumentConnected == true) && (MartelOnLine == true))
            {
                FormMartel3001.Default.ComboBoxSerialPort.Text = FormMartel3001.Default.ComboBoxSerialPort.Text;
                FormMartel3001.Default.ComboBoxCommand_3001.Text = "REMOTE";
                FormMartel3001.Default.ButtonDirectCommand_Click(null, null);
                // Initialisere RTD
                // Martel
                FormMartel3001.Default.RadioButtonRTD.Checked = true;
                // The RTD type command "RTD_TYPE OHMS_LOW" is sent as a separate direct command
                // before the resistance value, so the calibrator is in that mode when the value
                // arrives.
                FormMartel3001.Default.ComboBoxCommand_3001.Text = "RTD_TYPE OHMS_LOW";
                FormMartel3001.Default.ButtonDirectCommand_Click(null, null);

                FormMartel3001.Default.RadioButtonRTD.Checked = true;
                FormMartel3001.Default.TextBoxCommand.Text = INSTRUMENT_RESISTOR;
                FormMartel3001.Default.ButtonSendCommand_Click(null, null);


            }

            // The Fluke form is used when either FlukeOnLine or MeaTestOnLine is set. These checks
            // are independent of the Martel branch, so both branches run if both kinds of
            // instrument are online.
            if (((InstrumentConnected == true) && (FlukeOnLine == true)) || ((InstrumentConnected == true) && (MeaTestOnLine == true)))
            {
                // The Fluke form is shown before its RTD mode and value are set and its send
                // handler is called directly.
                FormFluke525A.Default.Show();
                // Fluke
                FormFluke525A.Default.RadioButtonRTD.Checked = true;
                FormFluke525A.Default.TextBoxCommand.Text = INSTRUMENT_RESISTOR;
                FormFluke525A.Default.ButtonSendToFluke525A_Click(null, null);
            }

            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Channel 1 ends as a four-wire Resistance input with gain G1, and channel 2 stays
            // off.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Four wire";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G1";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Resistance";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;


            //**************** Set channel 1 ***************
            // P1002
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            ModuleUser.PC_P1002.Value = 0u;
            ModuleFormParameter.RestoreChannel1 = true;
            ModuleFormParameter.GetParameter("P1002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P1002.StringValue;
            Index = 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";

            // P2002

            ModuleUser.PC_P2002_COPY.Value = ModuleUser.PC_P2002.Value;
            ModuleUser.PC_P2002.Value = 0u;
            ModuleFormParameter.RestoreChannel2 = true;
            ModuleFormParameter.GetParameter("P2002"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P2002.StringValue;
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";


            // P0505 Konfiguration
            ModuleUser.PC_P0505.Value = 0;
            ModuleFormParameter.GetParameter("P0505"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0505.StringValue;

            // P0510 Setup Linear gain 
            ModuleUser.PC_P0510.Value = 4000000;
            ModuleFormParameter.GetParameter("P0510"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0510.StringValue;


            // P0511 Setup Kompliensfunktion
            ModuleUser.PC_P0511.Value = 0;
            ModuleFormParameter.GetParameter("P0511"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleUser.PC_P0511.StringValue;

            // P0208 Setup str_TEST_HIGH_RES 
            ModuleFactory.PC_P0208.Value = RESISTOR_NOM;
            ModuleFormParameter.GetParameter("P0208"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0208.StringValue;


            // P0209  Setup  Setup str_INSTRUMENT_NOM_HIGH_RES
            ModuleFactory.PC_P0209.Value = RESISTOR_NOM;
            ModuleFormParameter.GetParameter("P0209"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0209.StringValue;

            // P0210  Setup  Setup str_TEST_LOW_RES
            ModuleFactory.PC_P0210.Value = RESISTOR_NOM;
            ModuleFormParameter.GetParameter("P0210"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0210.StringValue;

            // P0211 Setup  Setup str_INSTRUMENT_NOM_LOW_RES
            ModuleFactory.PC_P0211.Value = RESISTOR_NOM;
            ModuleFormParameter.GetParameter("P0211"); // get actual value
            ModuleFormParameter.AnswerText.Text = ModuleFactory.PC_P0211.StringValue;

            // Slot 3 reads P0100, slots 4 to 7 write P0208 to P0211, slots 8 to 10 write P0505,
            // P0510 and P0511, and slots 11 and 12 write P1002 and P2002. Slot 13 reads P0209, and
            // slots 14 and 15 are empty.
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0100\\Read";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0208\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0209\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0210\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0211\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0505\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0510\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0511\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P1002\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P2002\\Write";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "Factory\\P0209\\Read";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";
            Index = Index + 1;
            ModuleFormParameter.CommandArray[Index] = "";

        }


        /// <summary>
        /// Sets the shared IPMCalibrationMode to the state that follows PresentState. It reads only
        /// the argument, not the current mode. Each phase runs Start, WaitStart, StartLog, WaitLog,
        /// Calculate, Ready and then hands over to the next phase's Start. The phase order is 100
        /// mV, 1000 mV, 50 mV, resistance, and then CalibrationReady.
        /// </summary>
        public static void NextStateIPM(IPMCalibrationState PresentState)
        {

            switch (PresentState)
            {

                case IPMCalibrationState.Start100mV:
                    IPMCalibrationMode = IPMCalibrationState.WaitStart100mV;
                    break;

                case IPMCalibrationState.WaitStart100mV:
                    IPMCalibrationMode = IPMCalibrationState.StartLog100mV;
                    break;

                case IPMCalibrationState.StartLog100mV:
                    IPMCalibrationMode = IPMCalibrationState.WaitLog100mV;
                    break;

                case IPMCalibrationState.WaitLog100mV:
                    IPMCalibrationMode = IPMCalibrationState.Calculate100mV;
                    break;

                case IPMCalibrationState.Calculate100mV:
                    IPMCalibrationMode = IPMCalibrationState.Ready100mV;
                    break;

                // Ready100mV leads to the 1000 mV phase, not straight to the end.
                case IPMCalibrationState.Ready100mV:
                    IPMCalibrationMode = IPMCalibrationState.Start1000mV;
                    break;

                //***************************************************
                case IPMCalibrationState.Start1000mV:
                    IPMCalibrationMode = IPMCalibrationState.WaitStart1000mV;
                    break;

                case IPMCalibrationState.WaitStart1000mV:
                    IPMCalibrationMode = IPMCalibrationState.StartLog1000mV;
                    break;

                case IPMCalibrationState.StartLog1000mV:
                    IPMCalibrationMode = IPMCalibrationState.WaitLog1000mV;
                    break;

                case IPMCalibrationState.WaitLog1000mV:
                    IPMCalibrationMode = IPMCalibrationState.Calculate1000mV;
                    break;

                case IPMCalibrationState.Calculate1000mV:
                    IPMCalibrationMode = IPMCalibrationState.Ready1000mV;
                    break;

                // After the 1000 mV phase comes the 50 mV phase.
                case IPMCalibrationState.Ready1000mV:
                    IPMCalibrationMode = IPMCalibrationState.Start50mV;
                    break;



                //***************************************************
                case IPMCalibrationState.Start50mV:
                    IPMCalibrationMode = IPMCalibrationState.WaitStart50mV;
                    break;

                case IPMCalibrationState.WaitStart50mV:
                    IPMCalibrationMode = IPMCalibrationState.StartLog50mV;
                    break;

                case IPMCalibrationState.StartLog50mV:
                    IPMCalibrationMode = IPMCalibrationState.WaitLog50mV;
                    break;

                case IPMCalibrationState.WaitLog50mV:
                    IPMCalibrationMode = IPMCalibrationState.Calculate50mV;
                    break;

                case IPMCalibrationState.Calculate50mV:
                    IPMCalibrationMode = IPMCalibrationState.Ready50mV;
                    break;

                // After the 50 mV phase comes the resistance phase.
                case IPMCalibrationState.Ready50mV:
                    IPMCalibrationMode = IPMCalibrationState.StartResistance;
                    break;


                //***************************************************
                case IPMCalibrationState.StartResistance:
                    IPMCalibrationMode = IPMCalibrationState.WaitStartResistance;
                    break;

                case IPMCalibrationState.WaitStartResistance:
                    IPMCalibrationMode = IPMCalibrationState.StartLogResistance;
                    break;

                case IPMCalibrationState.StartLogResistance:
                    IPMCalibrationMode = IPMCalibrationState.WaitLogResistance;
                    break;

                case IPMCalibrationState.WaitLogResistance:
                    IPMCalibrationMode = IPMCalibrationState.CalculateResistance;
                    break;

                case IPMCalibrationState.CalculateResistance:
                    IPMCalibrationMode = IPMCalibrationState.ReadyResistance;
                    break;

                // The end of the resistance phase goes directly to CalibrationReady without
                // calling UpDateHartSerialNumber, so no serial number update and no ready dialog
                // happen on this path.
                case IPMCalibrationState.ReadyResistance:
                    IPMCalibrationMode = IPMCalibrationState.CalibrationReady;
                    break;


                //***************************************************

                case IPMCalibrationState.WaitTransfer:
                    IPMCalibrationMode = IPMCalibrationState.CalibrationSaveIPMParameters;
                    break;


                case IPMCalibrationState.WaitSaveIPM:
                    IPMCalibrationMode = IPMCalibrationState.CalibrationSaveOPMParameters;
                    break;

                case IPMCalibrationState.WaitSaveOPM:
                    // The mode must be CalibrationReady before the call, because
                    // UpDateHartSerialNumber shows the ready dialog only when it finds that mode.
                    IPMCalibrationMode = IPMCalibrationState.CalibrationReady;
                    UpDateHartSerialNumber();
                    break;

                // CalibrationReady, CalibrationWait and CalibrationError are resting states that
                // leave the mode unchanged.
                case IPMCalibrationState.CalibrationReady:
                    break;

                case IPMCalibrationState.CalibrationWait:
                    break;

                case IPMCalibrationState.CalibrationError:               
                    break;

                // Any state not listed above, such as the Save states or an out-of-range value,
                // switches the mode to CalibrationError.
                default:
                    IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    break;
            }
        }

        //**************** UpDateHartSerialNumber
        // Opdatering og validering af Serienummer til hart.
        //****************************************************

        public static void UpDateHartSerialNumber()
        {
            // When DialogCalibration.Default.UpdateHARTSerialNumber is set, advances the HART
            // serial number kept in the registry, either by resetting the file pointer or by
            // incrementing PC_P0605. It then shows the ready dialog if the mode is still
            // CalibrationReady.
            UInt32 TempInt = 0;
            String RegString = null;
            // RegParameters is the full registry key path that holds the HART_Use_SerialFile flag.
            // The serial values themselves live under DialogCalibration.Default.RegString.
            String RegParameters = MineTra.FormCalibration520.Default.RegisterParameters;

            // Opdatere serienummeret
            if (DialogCalibration.Default.UpdateHARTSerialNumber == true)
            {
                // Check if File is selected
                RegString = (String)Microsoft.Win32.Registry.GetValue(RegParameters, "HART_Use_SerialFile", "No File");

                // File selected=> Point to the last hart number from file
                if (RegString == "true")
                // redirection til nyeste HartserielnumerFil
                {
                    // The file branch is taken only when the flag is exactly "true", compared
                    // case-sensitively. It stores "0" in HART_SerialNumber unless that value is
                    // already "0".
                    RegString = (String)Microsoft.Win32.Registry.GetValue(DialogCalibration.Default.RegString, "HART_SerialNumber", "No File");
                    if (RegString != "0")
                    {
                        RegString = "0"; // Pege på den først sidste linie i filen da den sluttende med en tom linie
                        Microsoft.Win32.Registry.SetValue(DialogCalibration.Default.RegString, "HART_SerialNumber", RegString.ToString());
                    }
                }
                // Ingen fil, viser værdien fra regierstret
                else
                {
                    try
                    {
                        // Registry.GetValue returns "No value" when the value name is absent,
                        // which makes Convert.ToInt32 throw a FormatException and sends control to
                        // the catch block. When the whole key is absent GetValue returns null, and
                        // Convert.ToInt32 of null is 0, so the stored result becomes 1.
                        TempInt = (UInt32)Convert.ToInt32(Microsoft.Win32.Registry.GetValue(DialogCalibration.Default.RegString, "PC_P0605", "No value"));              
                        TempInt = TempInt + 1;
                        // The serial is kept within 24 bits and never 0. For example, a stored
                        // 16777215 (0xFFFFFF) becomes 16777216, masks to 0, and is then replaced
                        // by 1.
                        TempInt = TempInt & 0xFFFFFF;
                        if (TempInt == 0) { TempInt = 1; }
                        
                        // The new serial is written back as a decimal string, and SetValue creates
                        // the key if it does not exist.
                        Microsoft.Win32.Registry.SetValue(DialogCalibration.Default.RegString, "PC_P0605", TempInt.ToString());
                    }
                    catch (Exception)
                    {
                        // In automatic production the error is recorded in StationErrString
                        // instead of a message box, so no modal dialog stops the station.
                        if (Module220Global.AutoProductionCalibration == false)
                        {
                            MessageBox.Show("Error in Hart number");
                        }
                        else { Module220Global.StationErrString = "Error in Hart number"; }
                        // Setting CalibrationError here also stops the ready dialog below from
                        // being shown.
                        IPMCalibrationMode = IPMCalibrationState.CalibrationError;
                    }
                }


            }
            // This check runs whether or not the serial number was updated. It is the only place
            // in this code that opens FormCalibrationReady, and ShowDialog blocks until that form
            // is closed.
            if (IPMCalibrationMode == IPMCalibrationState.CalibrationReady)
            {
                IPMCalibrationMode = IPMCalibrationState.CalibrationReady;
                // ReadFactoryParameters is cleared before the modal dialog opens.
                FormParameter.Default.ReadFactoryParameters = false;
                FormCalibrationReady.Default.ShowDialog();
            }
        }
        /// <summary>
        /// Stores the 100 mV step's channel 2 statistics. The median text and the median count go
        /// into the result text boxes, and the max, median and min text box contents are parsed as
        /// hexadecimal into the static AD fields.
        /// </summary>
        public static void CalculateMedian100mVParameter()
        {
            // Update repaints the median text box so its current text is on screen before it is
            // copied.
            FormParameter.Default.TextBoxMedian_C2.Update();
            FormParameter.Default.TextBoxResult100mV.Text = FormParameter.Default.TextBoxMedian_C2.Text;
            FormParameter.Default.TextBox100mVNoMedian.Text = MedianCounter_C2.ToString();

            try
            {
                // Each field is parsed as hex without a "0x" prefix. For example, "1A2B" gives
                // 6699, and "FFFFFFFF" gives -1 because eight hex digits fill an int. Empty,
                // non-hex or over-long text throws, and the catch stores 0 instead.
                Max100mV_AD = int.Parse(FormParameter.Default.TextBoxMax_C2.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Max100mV_AD = 0;
            }

            try
            {
                Median100mV_AD = int.Parse(FormParameter.Default.TextBoxMedian_C2.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Median100mV_AD = 0;
            }

            // NoOfMedian100mV_AD takes the count directly from MedianCounter_C2, the same number
            // shown in TextBox100mVNoMedian.
            NoOfMedian100mV_AD = MedianCounter_C2;

            try
            {
                Min100mV_AD = int.Parse(FormParameter.Default.TextBoxMin_C2.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                Min100mV_AD = 0;
            }

            // The current PlintTemp value is kept in PlintTemp100mv alongside the 100 mV readings.
            PlintTemp100mv = PlintTemp;
        }
    }
}
