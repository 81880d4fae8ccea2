/*
 * Sends commands to the device on the MicroPaq port and handles its replies. Each command method
 * picks a frame from TypeOf201: a tab-separated text line for "SPI", or an STX/command/ETX packet
 * followed by a two-digit hex checksum for "RS485". After sending, it stores a command number in
 * MicroPaqCommand and calls StartMicroPaqAnswer, which locks the calibration buttons and arms
 * TimerWaitAnswer at 500 ms. MicroPaqTimer handles a tick: it counts ticks in WaitMaxTime and
 * OffLineTimer and calls DoAnswer once enough bytes arrive or WaitLonger's per-command limit runs
 * out. DoAnswer routes the reply by MicroPaqCommand, updates status texts, advances the
 * WriteSharpAndCustum step chain and unlocks the buttons.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace MineTra
{
    internal sealed partial class ModuleMicoPAQ
    {
        /// <summary>
        /// Writes calibration parameters rebuilt from the previously held values back as a factory
        /// EE_MEMORY write. Only the SPI path sends anything; the RS485 path just shows a notice
        /// when CheckBoxMessage is ticked.
        /// </summary>
        public static void ReWriteCalibrationEEprom()
        {
            string MicroPAQParameterString;
            MicroPAQParameterString = "";
            // The payload is built before the transport switch so the SPI branch can append it
            // after the tab-separated FACTORY header. ParameterError is read afterwards to decide
            // whether it is sent at all.
            MicroPAQParameterString = SetupCalibrationParameterStringFromOldValue();
            switch (TypeOf201)
            {
                case "SPI":
                    // When ParameterError is set, nothing is sent, no command number is stored and
                    // no wait starts, so the buttons, the cursor and CommandStatus are left
                    // untouched.
                    if (ParameterError == false)
                    {
                        FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT\tWRITE\tEE_MEMORY\tFACTORY\t" + MicroPAQParameterString);
                        // Command 10 selects one of the longest waits in WaitLonger, more than 90
                        // ticks of 500 ms (about 45 s). DoAnswer then routes the reply to
                        // WriteCalibrationEEpromAnswer.
                        MicroPaqCommand = 10;
                        StartMicroPaqAnswer();
                    }
                    break;
                case "RS485":
                    {
                        // There is no RS485 rewrite frame here. This branch only shows a message,
                        // and only when CheckBoxMessage is ticked; no command is sent and no wait
                        // is started.
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                        {
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                            {
                                MessageBox.Show("NO RS485 communication / ReWriteCalibrationEEprom");
                            }

                        }
                        break;
                    }

                default:
                    // Any TypeOf201 other than "SPI" or "RS485" sends nothing. The message box is
                    // the only feedback, and it appears only with CheckBoxMessage ticked.
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Fatal Error in WriteToDevice");
                    }

                    break;
            }
        }
        /// <summary>
        /// Asks the device to clear its EE memory. Both transports store WRITE_CLEAR_EEPROM as the
        /// command number, so the reply wait and the reply handler are the same whichever frame was
        /// sent.
        /// </summary>
        public static void ClearEEMemory()
        {
            switch (TypeOf201)
            {
                case "SPI":
                    // SPI commands are plain text fields joined by tabs, and no checksum is added
                    // on this path.
                    FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT\tWRITE\tEE_MEMORY\tC");
                    MicroPaqCommand = WRITE_CLEAR_EEPROM;
                    StartMicroPaqAnswer();
                    break;

                case "RS485":
                    {
                        string MyOutString;
                        string CheckSum;
                        string OutTempString;
                        // RS485 frame: STX, the command letters, then ETX. The checksum must be
                        // computed on exactly this string, because CalculateByteChecksum sums
                        // characters up to and including ETX.
                        MyOutString = Strings.Chr(ModuleFormParameter.STX) + "EC" + Strings.Chr(ModuleFormParameter.ETX);
                        CheckSum = CalculateByteChecksum(MyOutString);
                        // Wire layout: STX + command + ETX + two hex checksum digits + a tab. The
                        // port method receives the whole string at once.
                        OutTempString = MyOutString + CheckSum + "\t";
                        FormCommunication.Default.OpenMicoPaqPortComport(OutTempString);
                        MicroPaqCommand = WRITE_CLEAR_EEPROM;
                        StartMicroPaqAnswer();
                        break;
                    }

                // An unknown transport sends nothing and starts no wait, so MicroPaqCommand keeps
                // its previous value.
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Fatal Error in WriteToDevice");
                    }

                    break;
            }
        }
        /// <summary>
        /// Requests the custom EEPROM contents: SPI asks for sector 2 by text, and RS485 sends the
        /// "SR1A" packet. Both store READ_CUSTOM_EEPROM so that WaitLonger and DoAnswer treat the
        /// reply alike.
        /// </summary>
        public static void ReadCustomEEprom()
        {
            switch (TypeOf201)
            {
                case "SPI":
                    FormCommunication.Default.OpenMicoPaqPortComport("MICROPAQSOFT\tREAD\tEE_MEMORY\tSECTOR\t2");
                    MicroPaqCommand = READ_CUSTOM_EEPROM;
                    StartMicroPaqAnswer();
                    break;

                case "RS485":
                    {
                        string MyOutString;
                        string CheckSum;
                        string OutTempString;
                        // Same STX/command/ETX framing as ClearEEMemory; only the command text
                        // differs, so the checksum appended after ETX differs too.
                        MyOutString = Strings.Chr(ModuleFormParameter.STX) + "SR1A" + Strings.Chr(ModuleFormParameter.ETX);
                        CheckSum = CalculateByteChecksum(MyOutString);
                        OutTempString = MyOutString + CheckSum + "\t";
                        FormCommunication.Default.OpenMicoPaqPortComport(OutTempString);
                        MicroPaqCommand = READ_CUSTOM_EEPROM;
                        StartMicroPaqAnswer();
                        break;
                    }

                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Fatal Error in WriteToDevice");
                    }

                    break;
            }
        }
        /// <summary>
        /// Starts a multi-step write chain. Setting WriteSharpAndCustum to "START" makes DoAnswer
        /// skip its status-box update for the first reply, advance the value to "NEXTCOMMAND" and
        /// enable TimerNextCommand.
        /// </summary>
        public static void WriteSharpAndCustomEEprom()
        {
            switch (TypeOf201)
            {
                case "SPI":
                    // Set before WriteCustomEEprom runs, so the value is already in place whenever
                    // DoAnswer next handles a reply.
                    Module1.WriteSharpAndCustum = "START";
                    WriteCustomEEprom();
                    break;

                case "RS485":
                    Module1.WriteSharpAndCustum = "START";
                    WriteCustomEEprom();
                    break;

                // For an unknown transport the chain value is left as it was, because nothing is
                // started.
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Fatal Error in WriteToDevice");
                    }

                    break;
            }
        }
        /// <summary>
        /// Returns the low byte of the sum of the character codes, from the first character up to
        /// and including the first ETX, as two upper-case hex digits.
        /// </summary>
        static string CalculateByteChecksum(string MyInString)
        {
            string CalculateByteChecksumRet = default;
            CalculateByteChecksumRet = "";
            string MyString;
            int MyCalcChecksum;
            int Pointer;
            // Starting at 0 makes the loop run at least once. The loop stops right after the
            // character equal to ETX has been added, so ETX is part of the sum while anything
            // after it is ignored.
            byte MyChar = 0;
            MyString = MyInString;
            MyCalcChecksum = 0;
            Pointer = 1;
            // Precondition: the string must contain ETX. Without it, Pointer runs past the end and
            // indexing throws; a character code above 255 makes Conversions.ToByte throw an
            // overflow instead.
            while ((MyChar != ModuleFormParameter.ETX))
            {
                // Pointer is 1-based, so index Pointer - 1 is the current character. MyChar only
                // drives the stop test; the sum adds AscW of the same character.
                MyChar = Conversions.ToByte((int)MyString[Pointer - 1]);
                MyCalcChecksum = MyCalcChecksum + Strings.AscW(MyString.Substring(Pointer - 1, 1));
                Pointer = Pointer + 1;
            }

            // Masking keeps the low 8 bits: a sum of 0x1A3 becomes 0xA3, written as "A3".
            MyCalcChecksum = MyCalcChecksum & 0xFF;
            CalculateByteChecksumRet = Conversion.Hex(MyCalcChecksum);
            CalculateByteChecksumRet = CalculateByteChecksumRet.ToString().Trim();
            // Left-pads to two digits. A sum of 0x105 masks to 0x05, Hex gives "5", and
            // "00".Substring(0, 1) adds one "0" to give "05"; a two-digit value gets an empty
            // prefix.
            CalculateByteChecksumRet = "00".Substring(0, 2 - CalculateByteChecksumRet.Length) + CalculateByteChecksumRet;
            return CalculateByteChecksumRet;
        }
        /// <summary>
        /// Zeros MicroPAQSerialBuffer from index 0 through 2000 inclusive, 2001 entries, so the
        /// buffer must hold at least that many elements or the last write throws.
        /// </summary>
        static void ClearInBuffer()
        {
            int CTemp;
            CTemp = 0;
            while (CTemp <= 2000)
            {
                MicroPAQSerialBuffer[CTemp] = 0;
                CTemp = CTemp + 1;
            }
        }
        /// <summary>
        /// Prepares the wait for a reply after a command was sent and MicroPaqCommand was set. Both
        /// paths return false; the outcome is reported through Module1.CommandStatus, which is
        /// "ERROR" when the port is closed and "START" otherwise.
        /// </summary>
        public static bool StartMicroPaqAnswer()
        {
            bool StartMicroPaqAnswerRet = default;
            // With the port closed, no timer starts and the buttons are not locked, so DoAnswer
            // does not run for this command.
            if (FormCommunication.Default.CheckIfMicroPaqPortIsOpen() == false)
            {
                StartMicroPaqAnswerRet = false;
                Module1.CommandStatus = "ERROR";
                return StartMicroPaqAnswerRet;
            }

            StartMicroPaqAnswerRet = false;
            Module1.CommandStatus = "START";
            // The wait cursor and the disabled buttons stay until DoAnswer restores the default
            // cursor and calls TurnOnButtons, so no other button-driven command can start during
            // the wait.
            FormCalibration.Default.Cursor = Cursors.WaitCursor;
            MicroPaqAnswerTimeout = 0;
            // Resetting the receive index and clearing the buffer keeps the new reply from mixing
            // with bytes left over from the previous command.
            MicroPAQSerialBufferIndex = 0;
            TurnOffButtons();
            ClearInBuffer();
            // MicroPaqTimer acts only when Interval is 500, so this value has to be restored here.
            // MicroPaqTimerOld changes Interval to mark its second phase.
            FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 500;
            MicroPAQMessageReady = false;
            // Every branch, including default, enables TimerWaitAnswer; the per-command limits
            // live in WaitLonger. The value case 1 writes to WaitMaxTime is replaced by the reset
            // after the switch.
            switch (MicroPaqCommand)
            {
                case 1:
                    {
                        WaitMaxTime = WAIT_FOR_WRITE_XTR108_REGISTER;
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 6:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 7:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 15:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 8:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 9:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 10:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 11:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 12:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 13:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                case 14:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }

                default:
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        break;
                    }
            }

            // Both tick counters start from zero for each command: WaitMaxTime counts every tick
            // for WaitLonger, and OffLineTimer counts ticks that find the input buffer empty.
            WaitMaxTime = 0;
            OffLineTimer = 0;
            FormCommunication.Default.CheckIfMicroPaqPortIsOpen();
            return StartMicroPaqAnswerRet;
        }
        /// <summary>
        /// Handles one TimerWaitAnswer tick. The timer is disabled first and re-enabled only on the
        /// paths that keep waiting, so every exit that calls DoAnswer, or that returns on a closed
        /// port, leaves it off.
        /// </summary>
        public static void MicroPaqTimer()
        {
            short InBufferSize;
            FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = false;
            if (FormCommunication.Default.CheckIfMicroPaqPortIsOpen() == false)
            {
                // A closed port leaves the timer off without calling DoAnswer, so nothing here
                // re-enables the buttons or restores the cursor.
                return;
            }

            // Any Interval other than 500 does nothing, and the timer stays disabled.
            if (FormMicroPAQSoft.Default.TimerWaitAnswer.Interval == 500)
            {
                // Each 500 ms tick adds one to WaitMaxTime. A WaitLonger limit of 4 therefore ends
                // on the fifth tick, about 2.5 s after the start.
                WaitMaxTime = WaitMaxTime + 1;
                InBufferSize = (short)FormCommunication.Default.ReadMicroPaqInBufferSize();
                if (InBufferSize == 0)
                {
                    // OffLineTimer is not reset when bytes arrive, so it counts every empty tick
                    // since StartMicroPaqAnswer. The fourth empty tick (about 2 s if they are
                    // consecutive) ends the wait by calling DoAnswer without reading the buffer.
                    OffLineTimer = OffLineTimer + 1;
                    if (OffLineTimer == 4)
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = false;
                        DoAnswer();
                        return;
                    }
                    else
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        return;
                    }
                }
                else if (InBufferSize == 1)
                {
                    // A lone byte is read and answered only after the command's time limit. Until
                    // then the timer is re-armed in case more bytes follow.
                    if (WaitLonger() == false)
                    {
                        // Reading before DoAnswer puts whatever ReadMicroPaqInBuffer fetches in
                        // place before the handler runs.
                        FormCommunication.Default.ReadMicroPaqInBuffer();
                        DoAnswer();
                        return;
                    }
                    else
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        return;
                    }
                }
                else if (InBufferSize >= 6)
                {
                    // With six or more bytes the buffer is read at once, and a true result answers
                    // immediately. Otherwise the code keeps waiting until WaitLonger gives up,
                    // then answers without reading again.
                    if (FormCommunication.Default.ReadMicroPaqInBuffer() == true)
                    {
                        DoAnswer();
                    }
                    else if (WaitLonger() == false)
                    {
                        DoAnswer();
                    }
                    else
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        return;
                    }
                }
                else
                {
                    // Counts between 1 and 6 are never read here; DoAnswer runs for them only once
                    // the command's time limit has passed.
                    if (WaitLonger() == false)
                    {
                        DoAnswer();
                    }
                    else
                    {
                        FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Returns true while the current command may keep waiting, measured in WaitMaxTime ticks.
        /// Commands 1, 6, 7, 8, 9, 14 and 15 compare against WAIT_FOR_WRITE_XTR108_REGISTER,
        /// commands 10 and 12 allow 90 ticks, commands 11 and 13 allow 4, and any other command
        /// stops at once.
        /// </summary>
        static bool WaitLonger()
        {
            bool WaitLongerRet = default;
            WaitLongerRet = true;
            switch (MicroPaqCommand)
            {
                case 1:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 6:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 7:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 15:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 8:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 9:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 10:
                    {
                        // Because the test is greater than 90, the 91st tick (about 45.5 s at 500
                        // ms) is the first one that stops waiting.
                        if (WaitMaxTime > 90)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 11:
                    {
                        // Because the test is greater than 4, the fifth tick (about 2.5 s) ends
                        // the wait.
                        if (WaitMaxTime > 4)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 12:
                    {
                        if (WaitMaxTime > 90)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 13:
                    {
                        if (WaitMaxTime > 4)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                case 14:
                    {
                        if (WaitMaxTime > WAIT_FOR_WRITE_XTR108_REGISTER)
                        {
                            WaitLongerRet = false;
                        }

                        break;
                    }

                default:
                    {
                        // An unlisted command never waits: the first tick that reaches WaitLonger
                        // answers immediately.
                        WaitLongerRet = false;
                        break;
                    }
            }

            return WaitLongerRet;
        }
        /// <summary>
        /// Two-phase tick handler that uses Interval as its state. At 500 ms it checks the buffer;
        /// if bytes are present, it switches to a command-specific interval and re-arms. On the
        /// next tick, seeing Interval no longer at 500, it reads the buffer and calls DoAnswer.
        /// </summary>
        public static void MicroPaqTimerOld()
        {
            short InBufferSize;
            FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = false;
            if (FormCommunication.Default.CheckIfMicroPaqPortIsOpen() == false)
            {
                return;
            }

            if (FormMicroPAQSoft.Default.TimerWaitAnswer.Interval == 500)
            {
                InBufferSize = (short)FormCommunication.Default.ReadMicroPaqInBufferSize();
                if (InBufferSize != 0)
                {
                    switch (MicroPaqCommand)
                    {
                        case 1:
                            {
                                // With interval 7000, command 1's reply is read about 7 s after
                                // the first bytes were seen.
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 7000;
                                break;
                            }

                        case 6:
                            {
                                switch (TypeOf201)
                                {
                                    case "SPI":
                                        {
                                            // For command 6, exactly 7 waiting bytes set a 1 ms
                                            // interval, so the reply is read almost at once; any
                                            // other count waits 1000 ms. Both transports behave
                                            // the same way.
                                            if (InBufferSize == 7)
                                            {
                                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1;
                                            }
                                            else
                                            {
                                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1000;
                                            }

                                            break;
                                        }

                                    case "RS485":
                                        {
                                            if (InBufferSize == 7)
                                            {
                                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1;
                                            }
                                            else
                                            {
                                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1000;
                                            }

                                            break;
                                        }
                                }

                                break;
                            }

                        case 7:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                break;
                            }

                        case 15:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                break;
                            }

                        case 8:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                break;
                            }

                        case 9:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 4500;
                                break;
                            }

                        case 14:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 3000;
                                break;
                            }

                        case 11:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1000;
                                break;
                            }

                        case 13:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1000;
                                break;
                            }

                        case 10:
                            {
                                // Commands 10 and 12 wait 35 s after the first bytes before
                                // reading.
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 35000;
                                break;
                            }

                        case 12:
                            {
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 35000;
                                break;
                            }
                    }

                    // A command not listed above keeps Interval at 500, so the next tick repeats
                    // this check instead of reading.
                    FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                    return;
                }

                // No bytes yet. For commands 6, 7, 8 and 15 the interval is changed anyway, so the
                // next tick reads the buffer and answers even if it is still empty; other commands
                // keep 500 ms and go on polling.
                switch (TypeOf201)
                {
                    case "SPI":
                        {
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                            {
                                // Shown only with CheckBoxMessage ticked; the count it shows is
                                // always 0 on this path.
                                MessageBox.Show("MicroPaq is not answer in MicroPaqTimer " + InBufferSize.ToString());
                            }

                            switch (MicroPaqCommand)
                            {
                                case 7:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                        break;
                                    }

                                case 15:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                        break;
                                    }

                                case 8:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                        break;
                                    }

                                case 6:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1000;
                                        break;
                                    }
                            }

                            FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                            break;
                        }

                    case "RS485":
                        {
                            switch (MicroPaqCommand)
                            {
                                case 7:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                        break;
                                    }

                                case 15:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                        break;
                                    }

                                case 8:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1500;
                                        break;
                                    }

                                case 6:
                                    {
                                        FormMicroPAQSoft.Default.TimerWaitAnswer.Interval = 1000;
                                        break;
                                    }
                            }

                            FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = true;
                            break;
                        }

                    default:
                        {
                            // With an unknown TypeOf201 the timer stays off, so no later tick
                            // reads a reply.
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                            {
                                MessageBox.Show("Fatal Error in MicroPaqTimer");
                            }

                            break;
                        }
                }

                return;
            }

            // Second phase: an Interval other than 500 means the first phase already chose a wait,
            // so the buffer is read and handled now.
            FormCommunication.Default.ReadMicroPaqInBuffer();
            DoAnswer();
        }
        /// <summary>
        /// Finishes a command. It routes the reply to the handler chosen by MicroPaqCommand, then
        /// updates the status texts, advances the WriteSharpAndCustum chain and re-enables the
        /// buttons. An unlisted command number runs no handler but still does everything after it.
        /// </summary>
        static void DoAnswer()
        {
            // Set to true before the handler runs, so the READY or ERROR choice below depends on
            // whether the handler changes it.
            MicroPaqCommandStatus = true;
            // The same command numbers also set limits in WaitLonger and intervals in
            // MicroPaqTimerOld, so adding a command means extending all three switches.
            switch (MicroPaqCommand)
            {
                case 1:
                    {
                        UpDateFromBuffer();
                        // After a read-back, the rewrite button is enabled here; TurnOnButtons at
                        // the end enables it as well.
                        FormCalibration.Default.ButtonReWriteCalibrationData.Enabled = true;
                        break;
                    }

                case 6:
                    {
                        WriteXTR108Register();
                        break;
                    }

                case 7:
                    {
                        WriteSharpEEProm();
                        break;
                    }

                case 15:
                    {
                        WriteCorrectionEEProm();
                        break;
                    }

                case 8:
                    {
                        WriteInitEEProm();
                        break;
                    }

                case 9:
                    {
                        WriteToCustomEEProm();
                        break;
                    }

                case 10:
                    {
                        WriteCalibrationEEpromAnswer();
                        break;
                    }

                case 11:
                    {
                        ReadFromCustomEEProm();
                        break;
                    }

                case 13:
                    {
                        ReadFromInitDataEEProm();
                        break;
                    }

                case 12:
                    {
                        WriteClearEEMemory();
                        break;
                    }

                case 14:
                    {
                        WriteCalibrationString();
                        break;
                    }
            }

            // Set here even when no handler ran, for example for an unlisted command.
            MessageReady = true;
            FormCalibration.Default.Cursor = Cursors.Default;
            // While the chain value is "START" or "NEXTCOMMAND", the status boxes are not updated.
            // They are updated for single commands and for the "LASTCOMMAND" reply, because this
            // check runs before the chain advances below.
            if (Module1.WriteSharpAndCustum != "START" & Module1.WriteSharpAndCustum != "NEXTCOMMAND")
            {
                // StartMicroPaqAnswer sets "START", which becomes "DONE" only here. The factory
                // status box is written only if it does not already read "READY".
                if (Module1.CommandStatus == "START")
                {
                    Module1.CommandStatus = "DONE";
                    if (FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text != "READY")
                    {
                        if (MicroPaqCommandStatus == true)
                        {
                            FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text = "READY";
                        }
                        else
                        {
                            FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text = "ERROR";
                        }
                    }
                }
                else if (Module1.CommandStatus == "ERROR")
                {
                    FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text = "ERROR";
                }

                // Init and clear results are reported only while the control form's Start button
                // is enabled. A disabled Initial201 or ClearSerieNo button marks which action was
                // running; if both are disabled, the CLEAR text written later overwrites INIT.
                if (FormCalibrationControl.Default.ButtonStart.Enabled == true)
                {
                    if (FormFacoryCalibrationMicroPAQ.Default.TextBoxStatus.Text == "READY")
                    {
                        if (FormCalibrationControl.Default.ButtonInitial201.Enabled == false)
                        {
                            FormCalibrationControl.Default.TextBoxCalibrationStatus.Text = "READY INIT";
                        }

                        if (FormCalibrationControl.Default.ButtonClearSerieNo.Enabled == false)
                        {
                            FormCalibrationControl.Default.TextBoxCalibrationStatus.Text = "READY CLEAR";
                        }
                    }
                    else
                    {
                        if (FormCalibrationControl.Default.ButtonInitial201.Enabled == false)
                        {
                            FormCalibrationControl.Default.TextBoxCalibrationStatus.Text = "ERROR INIT";
                        }

                        if (FormCalibrationControl.Default.ButtonClearSerieNo.Enabled == false)
                        {
                            FormCalibrationControl.Default.TextBoxCalibrationStatus.Text = "ERROR CLEAR";
                        }
                    }

                    // Both buttons are enabled again whether the result was READY or ERROR.
                    FormCalibrationControl.Default.ButtonInitial201.Enabled = true;
                    FormCalibrationControl.Default.ButtonClearSerieNo.Enabled = true;
                }
            }

            // Chain order is START, then NEXTCOMMAND, then LASTCOMMAND, then READY, with
            // TimerNextCommand enabled after the first two replies. Any other non-empty value,
            // including a "READY" left from a finished chain, becomes "ERROR" and disables that
            // timer; an empty value skips this block.
            if (!string.IsNullOrEmpty(Module1.WriteSharpAndCustum))
            {
                if (Module1.WriteSharpAndCustum == "START")
                {
                    Module1.WriteSharpAndCustum = "NEXTCOMMAND";
                    FormCalibration.Default.TimerNextCommand.Enabled = true;
                }
                else if (Module1.WriteSharpAndCustum == "NEXTCOMMAND")
                {
                    Module1.WriteSharpAndCustum = "LASTCOMMAND";
                    FormCalibration.Default.TimerNextCommand.Enabled = true;
                }
                else if (Module1.WriteSharpAndCustum == "LASTCOMMAND")
                {
                    Module1.WriteSharpAndCustum = "READY";
                }
                else
                {
                    Module1.WriteSharpAndCustum = "ERROR";
                    FormCalibration.Default.TimerNextCommand.Enabled = false;
                }
            }

            // Buttons are re-enabled on every reply, including the intermediate steps of a chain.
            TurnOnButtons();
        }
        /// <summary>
        /// Disables the same set of FormCalibration buttons that TurnOnButtons enables; the two
        /// lists must stay matched, or a button stays locked after a reply.
        /// </summary>
        static void TurnOffButtons()
        {
            FormCalibration.Default.ButtonRead.Enabled = false;
            FormCalibration.Default.ButtonLoadDefault.Enabled = false;
            FormCalibration.Default.ButtonWriteEE.Enabled = false;
            FormCalibration.Default.ButtonWriteXTR.Enabled = false;
            FormCalibration.Default.ButtonWriteInitData.Enabled = false;
            FormCalibration.Default.ButtonWriteCalibration.Enabled = false;
            FormCalibration.Default.ButtonSharpAndCustom.Enabled = false;
            FormCalibration.Default.ButtonReadInitialData.Enabled = false;
            FormCalibration.Default.ButtonClearEEMemory.Enabled = false;
            FormCalibration.Default.ButtonReadCustom.Enabled = false;
            FormCalibration.Default.ButtonResetFactory.Enabled = false;
            FormCalibration.Default.ButtonReadCustom.Enabled = false;
            FormCalibration.Default.ButtonWriteCustom.Enabled = false;
            FormCalibration.Default.ButtonClearFacory.Enabled = false;
            FormCalibration.Default.ButtonWriteCalibration.Enabled = false;
            FormCalibration.Default.ButtonReadAllEEToFile.Enabled = false;
            FormCalibration.Default.ButtonReWriteCalibrationData.Enabled = false;
            FormCalibration.Default.ButtonAutoCheck.Enabled = false;
        }
        /// <summary>
        /// Runs at the end of every DoAnswer and enables each button that TurnOffButtons disabled.
        /// </summary>
        public static void TurnOnButtons()
        {
            FormCalibration.Default.ButtonRead.Enabled = true;
            FormCalibration.Default.ButtonLoadDefault.Enabled = true;
            FormCalibration.Default.ButtonWriteEE.Enabled = true;
            FormCalibration.Default.ButtonWriteXTR.Enabled = true;
            FormCalibration.Default.ButtonWriteInitData.Enabled = true;
            FormCalibration.Default.ButtonWriteCalibration.Enabled = true;
            FormCalibration.Default.ButtonSharpAndCustom.Enabled = true;
            FormCalibration.Default.ButtonReadInitialData.Enabled = true;
            FormCalibration.Default.ButtonClearEEMemory.Enabled = true;
            FormCalibration.Default.ButtonReadCustom.Enabled = true;
            FormCalibration.Default.ButtonResetFactory.Enabled = true;
            FormCalibration.Default.ButtonReadCustom.Enabled = true;
            FormCalibration.Default.ButtonWriteCustom.Enabled = true;
            FormCalibration.Default.ButtonClearFacory.Enabled = true;
            FormCalibration.Default.ButtonWriteCalibration.Enabled = true;
            FormCalibration.Default.ButtonReadAllEEToFile.Enabled = true;
            FormCalibration.Default.ButtonReWriteCalibrationData.Enabled = true;
            FormCalibration.Default.ButtonAutoCheck.Enabled = true;
        }
        /// <summary>
        /// Fills the sixteen register boxes with fixed hex defaults, then parses each box into
        /// ModuleXTR108.MicroPAQRegister, so after the call the array matches what the form shows.
        /// </summary>
        public static void LoadDefault()
        {
            FormCalibration.Default.TextRegister_0.Text = "00";
            FormCalibration.Default.TextRegister_1.Text = "00";
            FormCalibration.Default.TextRegister_2.Text = "00";
            FormCalibration.Default.TextRegister_3.Text = "00";
            FormCalibration.Default.TextRegister_4.Text = "01";
            FormCalibration.Default.TextRegister_5.Text = "14";
            FormCalibration.Default.TextRegister_6.Text = "04";
            FormCalibration.Default.TextRegister_7.Text = "FF";
            FormCalibration.Default.TextRegister_8.Text = "03";
            FormCalibration.Default.TextRegister_9.Text = "03";
            FormCalibration.Default.TextRegister_10.Text = "73";
            FormCalibration.Default.TextRegister_11.Text = "11";
            FormCalibration.Default.TextRegister_12.Text = "14";
            FormCalibration.Default.TextRegister_13.Text = "FC";
            FormCalibration.Default.TextRegister_14.Text = "88";
            FormCalibration.Default.TextRegister_15.Text = "57";
            // The "&H" prefix makes Conversions.ToInteger read the text as hex: "73" becomes 115
            // and "FC" becomes 252. The box text is parsed at this moment, so whatever the box
            // holds is what gets stored.
            ModuleXTR108.MicroPAQRegister[(0)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_0.Text);
            ModuleXTR108.MicroPAQRegister[(1)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_1.Text);
            ModuleXTR108.MicroPAQRegister[(2)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_2.Text);
            ModuleXTR108.MicroPAQRegister[(3)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_3.Text);
            ModuleXTR108.MicroPAQRegister[(4)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_4.Text);
            ModuleXTR108.MicroPAQRegister[(5)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_5.Text);
            ModuleXTR108.MicroPAQRegister[(6)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_6.Text);
            ModuleXTR108.MicroPAQRegister[(7)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_7.Text);
            ModuleXTR108.MicroPAQRegister[(8)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_8.Text);
            ModuleXTR108.MicroPAQRegister[(9)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_9.Text);
            ModuleXTR108.MicroPAQRegister[(10)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_10.Text);
            // Slots after 10 are addressed through named constants rather than numbers. A change
            // to READ_CUSTOM_EEPROM, WRITE_CLEAR_EEPROM, READ_INIT_EEPROM, WRITE_CALIBRATION_BLOCK
            // or WRITE_CORRECTION_EEPROM therefore also moves where boxes 11 to 15 are stored.
            ModuleXTR108.MicroPAQRegister[(READ_CUSTOM_EEPROM)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_11.Text);
            ModuleXTR108.MicroPAQRegister[(WRITE_CLEAR_EEPROM)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_12.Text);
            ModuleXTR108.MicroPAQRegister[(READ_INIT_EEPROM)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_13.Text);
            ModuleXTR108.MicroPAQRegister[(WRITE_CALIBRATION_BLOCK)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_14.Text);
            ModuleXTR108.MicroPAQRegister[(WRITE_CORRECTION_EEPROM)] = Conversions.ToInteger("&H" + FormCalibration.Default.TextRegister_15.Text);
            UpDateUpDownBoxes();
        }
        /// <summary>
        /// Decodes a full read-back image into the form for command 1. InBufferCheckSumControl
        /// validates the buffer and returns the base offset in Addr, and every block is read
        /// relative to it. If the check fails, no field changes, but MessageReady is still set.
        /// </summary>
        static void UpDateFromBuffer()
        {
            int Addr = 0;
            if (InBufferCheckSumControl(ref Addr) == true)
            {
                // The unit id is read first because SetupUnitId_SPI sets ModuleXTR108.TYPE, which
                // the following switches depend on. The id sits at Addr + 0x3A0 for SPI and at
                // Addr + 0x380 for RS485.
                switch(TypeOf201)
                {                   
                    case "SPI":
                        {
                            SetupUnitId_SPI(Addr + 0x03A0);
                            break;
                        }

                    case "RS485":
                        {                            
                            SetupUnitId_485(Addr + 0x0380);
                            break;
                        }

                    // An unknown transport marks the command as failed and stops before any field
                    // is touched.
                    default:
                        Module1.CommandStatus = "ERROR";
                        MessageReady = true;
                        return;
                }

                // Factory block: STATIC units with product id "05" or "08" use the RS485 floating
                // layout at Addr + 0x380 plus correction data at Addr + 32; other STATIC units use
                // the plain bank at Addr + 0x3A0.
                switch (ModuleXTR108.TYPE)
                {
                    case Module1.SENSOR_TYPE.STATIC:
                        {
                            switch (FormCalibration.Default.TextBoxProductId.Text)
                            {
                                case "05":
                                    UpDateFromFactoryBufferBankFloating_485(Addr + 0x380);
                                    UpDateCorrectionFactoryFloating_485(Addr + 32);
                                    break;

                                case "08":
                                    UpDateFromFactoryBufferBankFloating_485(Addr + 0x380);
                                    UpDateCorrectionFactoryFloating_485(Addr + 32);
                                    break;

                                default:
                                    UpDateFromFactoryBufferBank(Addr + 0x3A0);
                                    break;
                            }

                            break;
                        }

                    // FLOATING reads the factory bank at 0x3A0 on SPI, or at 0x380 plus correction
                    // data on RS485. FLOATING_485 is the same except that no correction block is
                    // read on RS485.
                    case Module1.SENSOR_TYPE.FLOATING:
                        {
                            switch (TypeOf201)
                            {
                                case "SPI":
                                    {
                                        UpDateFromFactoryBufferBankFloating_SPI(Addr + 0x3A0);
                                        break;
                                    }

                                case "RS485":
                                    {
                                        UpDateFromFactoryBufferBankFloating_485(Addr + 0x380);
                                        UpDateCorrectionFactoryFloating_485(Addr + 32);
                                        break;
                                    }

                                default:
                                    Module1.CommandStatus = "ERROR";
                                    MessageReady = true;
                                    return;
                            }

                            break;
                        }

                    case Module1.SENSOR_TYPE.FLOATING_485:
                        {
                            switch (TypeOf201)
                            {
                                case "SPI":
                                    {
                                        UpDateFromFactoryBufferBankFloating_SPI(Addr + 0x3A0);
                                        break;
                                    }

                                case "RS485":
                                    {
                                        UpDateFromFactoryBufferBankFloating_485(Addr + 0x380);
                                        break;
                                    }

                                default:
                                    Module1.CommandStatus = "ERROR";
                                    MessageReady = true;
                                    return;
                            }

                            break;
                        }

                    // An unknown TYPE returns before the later blocks and without setting
                    // MessageReady here; DoAnswer sets it afterwards anyway.
                    default:
                        {
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                            {
                                Interaction.MsgBox("Error in TYPE / UpDateFromBuffer ");
                            }

                            return;
                        }
                }

                // Customer block, split by the same TYPE and product id rules. The ASCII floating
                // layout starts at Addr + 0x340. The other layout reads banks at 0x380 and 0x340
                // plus a flag byte at Addr + 0x0E, where "FF" sets TextBoxSensorBrak to "1" and
                // anything else to "0".
                switch (ModuleXTR108.TYPE)
                {
                    case Module1.SENSOR_TYPE.STATIC:
                        {
                            switch (FormCalibration.Default.TextBoxProductId.Text)
                            {
                                case "05":
                                    UpDateFromCustomerBufferBankFloatingAscii(Addr + 0x340);
                                    break;

                                case "08":
                                    UpDateFromCustomerBufferBankFloatingAscii(Addr + 0x340);
                                    break;

                                default:
                                    UpDateFromCustomerBufferBank_1(Addr + 0x380);
                                    UpDateFromCustomerBufferBank_2(Addr + 0x340);
                                    if (TwoBytesToString(Addr + 0x000E) == "FF")
                                    {
                                        FormCalibration.Default.TextBoxSensorBrak.Text = "1";
                                    }
                                    else
                                    {
                                        FormCalibration.Default.TextBoxSensorBrak.Text = "0";
                                    }

                                    break;
                                }
                            break;
                        }

                    case Module1.SENSOR_TYPE.FLOATING:
                        {
                            switch (TypeOf201)
                            {
                                case "SPI":
                                    {
                                        UpDateFromCustomerBufferBank_1(Addr + 0x380);
                                        UpDateFromCustomerBufferBank_2(Addr + 0x340);
                                        if (TwoBytesToString(Addr + 0x000E) == "FF")
                                        {
                                            FormCalibration.Default.TextBoxSensorBrak.Text = "1";
                                        }
                                        else
                                        {
                                            FormCalibration.Default.TextBoxSensorBrak.Text = "0";
                                        }

                                        break;
                                    }

                                case "RS485":
                                    {
                                        UpDateFromCustomerBufferBankFloatingAscii(Addr + 0x340);
                                        break;
                                    }

                                default:
                                    Module1.CommandStatus = "ERROR";
                                    MessageReady = true;
                                    return;
                            }

                            break;
                        }

                    case Module1.SENSOR_TYPE.FLOATING_485:
                        {
                            UpDateFromCustomerBufferBankFloatingAscii(Addr + 0x340);
                            break;
                        }

                    default:
                        {
                            if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                            {
                                MessageBox.Show("Error in TYPE / UpDateFromBuffer ");
                            }

                            return;
                        }
                }

                // Stops the communication form's activity timer once the layout-specific blocks
                // are read, then reads the factory calibration block at Addr + 64 and the register
                // values starting at Addr itself.
                FormCommunication.Default.TimerAnswerActivety.Enabled = false;
                UpDateFromFactoryCalibrationBufferBank(Addr + 64);
                UpDateRegisterInFormFromEEprom(Addr);
            }

            MessageReady = true;
        }
        /// <summary>
        /// Reads the factory id from two bytes at the given address and derives the sensor type and
        /// the zero-type and product-type labels. "85" and "FF" give STATIC and "86" gives
        /// FLOATING; any other id also gives FLOATING but is labelled not calibrated.
        /// </summary>
        static void SetupUnitId_SPI(int address)
        {
            int Addr;
            Addr = address;
            FormCalibration.Default.TextBoxFactoryId.Text = TwoBytesToString(Addr);
            switch (FormCalibration.Default.TextBoxFactoryId.Text)
            {
                case "85":
                    ModuleXTR108.TYPE = Module1.SENSOR_TYPE.STATIC;
                    FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                    FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                    break;

                case "86":
                    ModuleXTR108.TYPE = Module1.SENSOR_TYPE.FLOATING;
                    FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                    FormCalibration.Default.TextBoxProductType.Text = "SYMEZA NEW 201";
                    break;

                case "FF":
                    ModuleXTR108.TYPE = Module1.SENSOR_TYPE.STATIC;
                    FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                    FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                    break;

                default:
                    ModuleXTR108.TYPE = Module1.SENSOR_TYPE.FLOATING;
                    FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                    FormCalibration.Default.TextBoxProductType.Text = "NOT CALIBRATED";
                    break;
            }
        }
    }
}
