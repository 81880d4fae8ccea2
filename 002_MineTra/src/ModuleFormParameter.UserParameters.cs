/*
 * Builds batches of device command strings in the shared CommandArray: a full user-parameter read
 * or write, and three production-calibration setups for low voltage, high voltage and resistance.
 * Every method advances a local index before each store, so entries are packed in order, and each
 * batch ends with three empty strings. Parameters that must change are first set on the ModuleUser
 * objects, passed to GetParameter and shown in AnswerText. P1002 (and P2002 when writing user
 * parameters) is saved to its _COPY, zeroed and flagged through RestoreChannel1 or
 * RestoreChannel2, then queued again near the end under a restore comment. NoAnswerIsExpected is
 * set to "Done" at the start of each method.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace MineTra
{
    internal sealed partial class ModuleFormParameter
    {
        /// <summary>
        /// Queues a complete user-parameter pass. ReadOrWrite must be exactly "Read" or "Write",
        /// compared case-sensitively. It is pasted into the path of most parameters, while the
        /// identity, global and min/max parameters and each channel's first entries stay reads in
        /// both modes. The batch starts at slot 1, and slot 0 is never touched. Its length depends
        /// on the mode, the connected device and the customer linearisation flags, so later slot
        /// positions are not fixed.
        /// </summary>
        public static void UpdateUserParameters(string ReadOrWrite)
        {
            // index is incremented before each store, so starting at 0 puts the first entry in
            // slot 1.
            int index = 0;
            string command = "";
            // Cs holds the checksum of a Read-mode frame, and command holds that frame while it is
            // built.
            int Cs = 0;
            // This is set before the mode check, so it is "Done" even when the call returns early
            // on a bad argument.
            NoAnswerIsExpected = "Done";
            index = 0;
            // On a bad argument nothing is queued and CommandArray is left as it was.
            if (ReadOrWrite != "Read" && ReadOrWrite != "Write")
            {
                // During automatic production calibration the error text goes to StationErrString
                // instead of a modal message box, so no dialog waits for a click.
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Inrernal error in UpdateUserParameters Inparameter must be Read or Write");
                    return;
                }
                Module220Global.StationErrString = "Inrernal error in UpdateUserParameters Inparameter must be Read or Write";
                return;
            }
            // P0519 is handed to GetParameter before its Value is zeroed, the reverse of the order
            // used for P1002 below.
            GetParameter("P0519");
            ModuleUser.PC_P0519.Value = 0;
            AnswerText.Text = ModuleUser.PC_P0519.StringValue;
            // Slot 1 is always a P0519 Write, even in Read mode, so every pass starts by writing
            // the zero set just above.
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "User\\P0519\\Write";
            index = index + 1;
            // returns 3 parameters, which exist in all products
            CommandArray[index] = "User\\P0002\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0003\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0004\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0005\\Read";
            index = index + 1;
            // extended calibrationinterval
            CommandArray[index] = "User\\P9655\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P9755\\Read";
            index = index + 1;
            // Channel 2 GLOBALS
            CommandArray[index] = "User\\P0203\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0204\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0205\\Read";
            index = index + 1;
            // Channel 3 GLOBALS
            CommandArray[index] = "User\\P0404\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0405\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0406\\Read";
            index = index + 1;
            // Channel 1
            CommandArray[index] = "User\\P0101\\Read";
            index = index + 1;
            // From here ReadOrWrite goes into the path, so in Write mode P0102–P0108 become writes
            // while P0101 is still read.
            CommandArray[index] = "User\\P0102\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0103\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0104\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0105\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0106\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0107\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0108\\" + ReadOrWrite;
            index = index + 1;
            // Channel 2
            CommandArray[index] = "User\\P0301\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0302\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0303\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0304\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0305\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0306\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0307\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0308\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0309\\" + ReadOrWrite;
            index = index + 1;
            // channel 3
            CommandArray[index] = "User\\P0501\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0502\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0503\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0504\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P0505\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0506\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0507\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0508\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0509\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0510\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0511\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0512\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0513\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0514\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0515\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0516\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0517\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0518\\" + ReadOrWrite;
            index = index + 1;
            // P0519 is read back here in both modes, after the write queued in slot 1. In Read
            // mode this is slot 49.
            CommandArray[index] = "User\\P0519\\Read";
            index = index + 1;
            // Channel 3
            CommandArray[index] = "User\\P0520\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0521\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0522\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0523\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0524\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0525\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0526\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P0527\\" + ReadOrWrite;
            index = index + 1;
            // This is the last fixed entry. In Read mode it lands in slot 58: 1 P0519 write, 12
            // reads from P0002 to P0406, 8 channel-1 entries, 9 channel-2 entries, 27 from P0501
            // to P0527, then this one. Each optional block below shifts the later slots.
            CommandArray[index] = "User\\P8111\\" + ReadOrWrite;
            // Write mode only. P1002's current value is kept in PC_P1002_COPY and then zeroed. A
            // P1002 write is queued ahead of P1001–P1110, so those parameters are written while
            // P1002 is 0.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(ReadOrWrite, "Write", false)))
            {
                // Vi vill special hantera Ch1 och Ch2
                // Det är sï¿½lï¿½ge som styr, och det vill vi stï¿½ng av
                ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
                ModuleUser.PC_P1002.Value = 0U;
                // RestoreChannel1 marks that PC_P1002_COPY holds the value P1002 had before it was
                // zeroed.
                RestoreChannel1 = true;
                GetParameter("P1002");
                // Only change displaytext
                AnswerText.Text = ModuleUser.PC_P1002.StringValue;
                // In Write mode this P1002 write takes slot 59 and pushes P1001 to slot 60. In
                // Read mode nothing is inserted here, and P1002 is read only near the end of the
                // batch.
                index = index + 1;
                // Blinka lampa
                CommandArray[index] = "User\\P1002\\" + ReadOrWrite;
            }

            index = index + 1;
            CommandArray[index] = "User\\P1001\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P1003\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1004\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1005\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1006\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1007\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1008\\" + ReadOrWrite;
            index = index + 1;
            // Hämta min och max
            CommandArray[index] = "User\\P1101\\Read";
            // Fixed points (max 6)
            index = index + 1;
            // P1101 stays a read in both modes, and P1102–P1110 follow ReadOrWrite.
            CommandArray[index] = "User\\P1102\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1103\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1104\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1105\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1106\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1107\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1108\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1109\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P1110\\" + ReadOrWrite;
            // This is the same save, zero and queue for channel 2, using PC_P2002_COPY and
            // RestoreChannel2, so P2003–P2110 are also written while P2002 is 0.
            if (ReadOrWrite == "Write")
            {
                // Vi vill special hantera Ch1 och Ch2
                // Det är sï¿½lï¿½ge som styr, och det vill vi stï¿½ng av
                ModuleUser.PC_P2002_COPY.Value = ModuleUser.PC_P2002.Value;
                ModuleUser.PC_P2002.Value = 0U;
                RestoreChannel2 = true;
                GetParameter("P2002");
                // Only change displaytext
                AnswerText.Text = ModuleUser.PC_P2002.StringValue;
                // When this branch runs it adds one more slot, so in Write mode every later entry
                // sits two slots past its Read-mode position.
                index = index + 1;
                // Blinka lampa
                CommandArray[index] = "User\\P2002\\" + ReadOrWrite;
            }

            index = index + 1;
            CommandArray[index] = "User\\P2001\\Read";
            index = index + 1;
            CommandArray[index] = "User\\P2003\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2004\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2005\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2006\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2007\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2008\\" + ReadOrWrite;
            index = index + 1;
            // Hämta min och max
            CommandArray[index] = "User\\P2101\\Read";
            // Fixed points (max 6)
            index = index + 1;
            CommandArray[index] = "User\\P2102\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2103\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2104\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2105\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2106\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2107\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2108\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2109\\" + ReadOrWrite;
            index = index + 1;
            CommandArray[index] = "User\\P2110\\" + ReadOrWrite;
            // Only when ConnectedDeviceText begins with one of the six listed prefixes are P0605
            // (read) and P8114–P8116 appended. For any other device these four entries are absent,
            // and every later slot is four lower.
            if (Conversions.ToBoolean(Operators.OrObject(Operators.OrObject(Operators.OrObject(Operators.OrObject(Operators.OrObject(Module1.ConnectedDeviceText.StartsWith("70C520"), Module1.ConnectedDeviceText.StartsWith("70R520")), Module1.ConnectedDeviceText.StartsWith("VGD141U")), Module1.ConnectedDeviceText.StartsWith("VGD142U")), Module1.ConnectedDeviceText.StartsWith("VTT141U")), Module1.ConnectedDeviceText.StartsWith("VTT142U"))))
            {
                // Channel 3
                index = index + 1;
                CommandArray[index] = "User\\P0605\\Read";
                index = index + 1;
                CommandArray[index] = "User\\P8114\\" + ReadOrWrite;
                index = index + 1;
                CommandArray[index] = "User\\P8115\\" + ReadOrWrite;
                index = index + 1;
                CommandArray[index] = "User\\P8116\\" + ReadOrWrite;
            }
            // Customer linearisation table 1 is sent only in Write mode and only when
            // CustomerLinTabel_1 is set. Each TabelCommand_1 string is queued in list order behind
            // a "List\" prefix, with no checksum added here.
            if (Conversions.ToBoolean(Operators.AndObject(Operators.ConditionalCompareObjectEqual(ReadOrWrite, "Write", false), CustomerLinTabel_1)))
            {
                int ctr = default;
                // The loop covers indexes 0 to Count - 1, so an empty TabelCommand_1 adds no
                // slots. With 12 entries they fill the 12 slots right after the last entry queued
                // above.
                int loopTo = TabelCommand_1.Count;
                for (ctr = 0; ctr < loopTo; ctr++)
                {
                    index = index + 1;
                    CommandArray[index] = "List\\" + TabelCommand_1[ctr];
                }
            }

            // Table 2 gets the same handling, and its entries land after any table-1 entries.
            if (Conversions.ToBoolean(Operators.AndObject(Operators.ConditionalCompareObjectEqual(ReadOrWrite, "Write", false), CustomerLinTabel_2)))
            {
                int ctr = default;
                int loopTo1 = TabelCommand_2.Count;
                for (ctr = 0; ctr < loopTo1; ctr++)
                {
                    index = index + 1;
                    CommandArray[index] = "List\\" + TabelCommand_2[ctr];
                }
            }

            // P1002 and P2002 are always queued here. In Write mode these are the restore writes
            // that follow the zeroed writes queued earlier. In Read mode they are the only P1002
            // and P2002 entries.
            index = index + 1;
            // Restore  Channel 1
            CommandArray[index] = "User\\P1002\\" + ReadOrWrite;
            index = index + 1;
            // Restore  Channel 2
            CommandArray[index] = "User\\P2002\\" + ReadOrWrite;
            // Read mode asks for P1901 and P2901 with hand-built framed messages instead of the
            // "User\...\Read" form, and sets UpDateLinTabel.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(ReadOrWrite, "Read", false)))
            {
                UpDateLinTabel = true;
                // The frame is STX, "2", COMMAND_SEP, "25", DATA_FIELD_SEP, the parameter name and
                // ETX.
                command = Strings.Chr(STX) + "2" + Strings.Chr(COMMAND_SEP) + "25" + Strings.Chr(DATA_FIELD_SEP);
                command = command + "P1901" + Strings.Chr(ETX);
                // The checksum covers everything from STX through ETX. The "List\" prefix is added
                // afterwards, so it is outside the checksum.
                Cs = ModuleMCC.ChecksumFromString(command);
                // AscIIHexString appends the checksum in its ASCII-hex "Byte" form after ETX.
                command = command + AscIIHexString("Byte", Cs);
                command = "List\\" + command;
                index = index + 1;
                CommandArray[index] = command;
                command = "";
                // The P2901 frame is built the same way, from a fresh string, so nothing from the
                // P1901 frame carries over.
                command = Strings.Chr(STX) + "2" + Strings.Chr(COMMAND_SEP) + "25" + Strings.Chr(DATA_FIELD_SEP);
                command = command + "P2901" + Strings.Chr(ETX);
                Cs = ModuleMCC.ChecksumFromString(command);
                command = command + AscIIHexString("Byte", Cs);
                command = "List\\" + command;
                index = index + 1;
                CommandArray[index] = command;
            }

            // Write mode ends with SystemIPMUserWrite and SystemOPMUserWrite, after all parameter
            // and table writes.
            if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(ReadOrWrite, "Write", false)))
            {
                index = index + 1;
                CommandArray[index] = "SystemIPMUserWrite";
                index = index + 1;
                CommandArray[index] = "SystemOPMUserWrite";
            }

            // Three empty strings end the batch. Slots after them are not cleared, so a longer
            // earlier batch leaves its old entries beyond this marker.
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
        }


        /// <summary>
        /// Prepares channel 1 for low-voltage production calibration. Channel 2 is turned off on
        /// the form, channel 1 is set to EMF / G12 / Voltage, P0510, P0511 and P0518 are preset,
        /// and a batch of Factory commands is queued. It differs from SetHighVoltage and
        /// SetResistance only in the form selection and the P0510/P0511 values.
        /// </summary>
        public static void SetLowVoltage()
        {
            // Används bara vid produktionskalibrering
            int index = 1;
            // index starts at 1 and is incremented before each store, so this batch begins at slot
            // 2. Slot 1 keeps whatever an earlier batch left there.
            NoAnswerIsExpected = "Done";

            // Strï¿½m p å
            GetParameter("P0519");
            // Ch1 high voltage
            ModuleUser.PC_P0519.Value = 0;
            // As in UpdateUserParameters, GetParameter runs before the zero is set, and the
            // Factory P0519 write goes into slot 2.
            AnswerText.Text = ModuleUser.PC_P0519.StringValue;
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0519\\Write";
            // Anta inte realistiska varden
            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            // Channel 1 is set to Off first and then to its target, so each box's Text really
            // changes even when it already showed the target. WinForms raises no TextChanged for
            // assigning the same text.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "EMF";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G12";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Voltage";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Low Cal
            ModuleUser.PC_P0510.Value = 100000;
            // Here Value is set before GetParameter, the opposite of P0519 above. This method
            // gives P0510 100000, SetHighVoltage gives it 1000000 and SetResistance gives it
            // 37315.
            GetParameter("P0510");
            AnswerText.Text = ModuleUser.PC_P0510.StringValue;
            // Low meas val
            ModuleUser.PC_P0511.Value = 0;
            GetParameter("P0511");
            AnswerText.Text = ModuleUser.PC_P0511.StringValue;
            // LP filter to low value
            ModuleUser.PC_P0518.Value = 0;
            // P0518 is zeroed in all three setup methods.
            GetParameter("P0518");
            AnswerText.Text = ModuleUser.PC_P0518.StringValue;

            // Vi vill special hantera Ch1 och Ch2
            // Det är sï¿½lï¿½ge som styr, och det vill vi stï¿½ng av
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            // P1002 is saved, zeroed and flagged as in the Write mode of UpdateUserParameters, but
            // only channel 1 is handled. P2002 is left alone here.
            ModuleUser.PC_P1002.Value = 0U;
            RestoreChannel1 = true;
            GetParameter("P1002");
            // Only change displaytext
            AnswerText.Text = ModuleUser.PC_P1002.StringValue;
            // The slot order is 2 P0519, 3 P1002 zeroed, 4 P0510, 5 P0511, 6 P0518, 7 P0004 read,
            // 8 P1002 again, then empty slots 9–11.
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P1002\\Write";

            // Anta inte realistiska varden
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0510\\Write";
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0511\\Write";
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0518\\Write";
            // P0004 is the only read in this batch and is queued after the P0518 write.
            index = index + 1;
            // Hardware filter LP to set Limit/filter value in Sensor control
            CommandArray[index] = "Factory\\P0004\\Read";

            // Restore  Channel 1
            index = index + 1;
            // P1002 is written a second time as the last real entry, after the zeroed write in
            // slot 3.
            CommandArray[index] = "Factory\\P1002\\Write";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
        }
        /// <summary>
        /// High-voltage setup with the same slot layout as SetLowVoltage. The form selects EMF / G1
        /// / High Voltage, and P0510 is 1000000, ten times the low-voltage value.
        /// </summary>
        public static void SetHighVoltage()
        {
            // Används vid produktionskalibrering och burn_in mm
            int index = 1;
            NoAnswerIsExpected = "Done";

            // Strï¿½m p å
            GetParameter("P0519");
            // Ch1 high voltage
            ModuleUser.PC_P0519.Value = 0;
            AnswerText.Text = ModuleUser.PC_P0519.StringValue;
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0519\\Write";
            // Anta inte realistiska varden, Dï¿½ slï¿½cks Ch sensor av
            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // This is the target for channel 1 after the Off pass, with gain G1 where the
            // low-voltage setup uses G12.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "EMF";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G1";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "High Voltage";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Low Cal
            ModuleUser.PC_P0510.Value = 1000000;
            // P0511 stays 0 here, as in the low-voltage setup.
            GetParameter("P0510");
            AnswerText.Text = ModuleUser.PC_P0510.StringValue;
            // Low meas val
            ModuleUser.PC_P0511.Value = 0;
            GetParameter("P0511");
            AnswerText.Text = ModuleUser.PC_P0511.StringValue;
            // LP filter to low value
            ModuleUser.PC_P0518.Value = 0;
            GetParameter("P0518");
            AnswerText.Text = ModuleUser.PC_P0518.StringValue;

            // Vi vill special hantera Ch1 och Ch2
            // Det är sï¿½lï¿½ge som styr, och det vill vi stï¿½ng av
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            ModuleUser.PC_P1002.Value = 0U;
            RestoreChannel1 = true;
            GetParameter("P1002");
            // Only change displaytext
            AnswerText.Text = ModuleUser.PC_P1002.StringValue;

            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P1002\\Write";

            // Anta inte realistiska varden
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0510\\Write";
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0511\\Write";
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0518\\Write";
            index = index + 1;
            // Hardware filter LP to set Limit/filter value in Sensor control
            CommandArray[index] = "Factory\\P0004\\Read";

            // Restore  Channel 1
            index = index + 1;
            CommandArray[index] = "Factory\\P1002\\Write";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
        }

        /// <summary>
        /// Resistance setup with the same slot layout as the voltage setups. Channel 1 is set to
        /// Four wire / G1 / Pt100_385, and P0510 and P0511 are preset to 37315 and 27315. This is
        /// the only setup of the three that gives P0511 a nonzero value.
        /// </summary>
        public static void SetResistance()
        {
            // Används vid produktionskalibrering
            int index = 1;
            NoAnswerIsExpected = "Done";

            // Strï¿½m p å
            GetParameter("P0519");
            // Ch1 high voltage
            ModuleUser.PC_P0519.Value = 0;
            AnswerText.Text = ModuleUser.PC_P0519.StringValue;
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0519\\Write";
            // Anta inte realistiska varden
            FormParameter.Default.ComboBoxConnection_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH2_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH2_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh2.Checked = false;

            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "Off";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Off";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Four wire replaces EMF as the connection, and the Off pass above still comes first.
            FormParameter.Default.ComboBoxConnection_CH1_32.Text = "Four wire";
            FormParameter.Default.ComboBoxGain_CH1_32.Text = "G1";
            FormParameter.Default.ComboBoxSensor_CH1_32.Text = "Pt100_385";
            FormParameter.Default.CheckBoxUserLinCh1.Checked = false;

            // Low Cal
            ModuleUser.PC_P0510.Value = 37315;
            GetParameter("P0510");
            AnswerText.Text = ModuleUser.PC_P0510.StringValue;
            // Low meas val
            ModuleUser.PC_P0511.Value = 27315;
            // P0511 gets 27315 here, where both voltage setups use 0.
            GetParameter("P0511");
            AnswerText.Text = ModuleUser.PC_P0511.StringValue;
            // LP filter to low value
            ModuleUser.PC_P0518.Value = 0;
            GetParameter("P0518");
            AnswerText.Text = ModuleUser.PC_P0518.StringValue;

            // Vi vill special hantera Ch1 och Ch2
            // Det är sï¿½lï¿½ge som styr, och det vill vi stï¿½ng av
            ModuleUser.PC_P1002_COPY.Value = ModuleUser.PC_P1002.Value;
            ModuleUser.PC_P1002.Value = 0U;
            RestoreChannel1 = true;
            GetParameter("P1002");
            // Only change displaytext
            AnswerText.Text = ModuleUser.PC_P1002.StringValue;

            // The zeroed P1002 write goes into slot 3, as in the voltage setups.
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P1002\\Write";

            // Anta inte realistiska varden
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0510\\Write";
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0511\\Write";
            index = index + 1;
            // Blinka lampa
            CommandArray[index] = "Factory\\P0518\\Write";
            index = index + 1;
            // Hardware filter LP to set Limit/filter value in Sensor control
            CommandArray[index] = "Factory\\P0004\\Read";

            // Restore  Channel 1
            index = index + 1;
            // The closing P1002 write in slot 8 is followed by three empty strings in slots 9–11.
            CommandArray[index] = "Factory\\P1002\\Write";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
            index = index + 1;
            CommandArray[index] = "";
        }
    }
}
