/*
 * Runs an automated measurement sweep with TimerStateMaskin_Tick as a state machine. Each tick
 * moves State one step: send a setpoint to the RTD simulator chosen in GroupBoxRTDSimulator, wait,
 * read a value through the form chosen in GroupBoxCurrent, average the samples, and write one
 * column to RichTextBox1. Start, Test default and Start Batch all end in ButtonStart_Click, which
 * stores the clicked button's text in Button; that text later decides whether FormCalibration is
 * involved. Batch runs step through the "lower - upper" strings held in ComboBox1, which Add,
 * Load, Save and Clear Range maintain. Fields such as DelayCounter, PresentValue, StepValue and
 * LoopCounter carry values from tick to tick, so the states depend on running in the sequence the
 * transitions set.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;
using System.Windows.Forms;

namespace MineTra
{
    public partial class FormAutoCheck : Form
    {
        /// <summary>
        /// Passes left in the current range. It is loaded from TextBoxLoop by ButtonStart_Click and
        /// again for each batch range, and drops by one each time a pass reaches its end point.
        /// </summary>
        private int LoopCounter = 1;
        /// <summary>
        /// Readings from a downward pass in reverse mode, stored high to low as they are measured.
        /// They are written out reversed so the Down row lines up with the header's low-to-high
        /// columns.
        /// </summary>
        private List<string> ReverseList = new List<string>();

        /// <summary>
        /// Pass direction in reverse mode. It is set to true on every start, in AUTO_STOP and when
        /// a batch range ends, so each range begins with an Up pass.
        /// </summary>
        private bool StepUpwards = true;

        /// <summary>
        /// Keeps only the RTD simulator form that matches the selected radio button. The other
        /// form's port is closed and its Default cleared, then the input boxes are reset to their
        /// default sweep.
        /// </summary>
        public void FormAutoCheck_Load(object sender, EventArgs e)
        {
            // RadioButtonRTDMeaTest is checked in the designer, so by default the else branch runs
            // and FormMartel3001 is closed.
            if (RadioButtonRTDMartel.Checked)
            {
                FormFluke525A.Default.CloseFluke525APort();
                FormFluke525A.Default = null;
                FormMartel3001.Default.Show();
            }
            else
            {
                FormMartel3001.Default.CloseMartelComPort();
                FormMartel3001.Default = null;
                if (RadioButtonRTDFluke525A.Checked)
                {
                    FormFluke525A.Default.Show();
                }
                else if (RadioButtonRTDMeaTest.Checked)
                {
                    FormFluke525A.Default.Show();
                    FormFluke525A.Default.CheckBoxEmulMartel.Checked = false;
                }
                else
                {
                    MessageBox.Show("Error in RTD selector");
                }
            }

            TextBoxLower.Text = "0";
            TextBoxUpper.Text = "100";
            // "Range" is only placeholder text in the combo box. It is not added to Items, so
            // NumbersOfRange does not count it.
            ComboBox1.Text = "Range";
            TextBoxLoop.Text = "1";
        }

        /// <summary>
        /// Backing field for Default. It is either null or the live instance.
        /// </summary>
        private static FormAutoCheck defaultInstance;
        /// <summary>
        /// Builds the form on first access and hooks FormClosed, so that a later access creates a
        /// new form rather than returning the closed one.
        /// </summary>
        public static FormAutoCheck Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FormAutoCheck();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        /// <summary>
        /// Clears the shared instance when the form closes. The next read of Default then creates a
        /// new form.
        /// </summary>
        private static void defaultInstance_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// The first instance built becomes the shared one, whether it was created through Default
        /// or directly with new.
        /// </summary>
        public FormAutoCheck()
        {
            InitializeComponent();
            if (defaultInstance is null)
            {
                defaultInstance = this;
            }
        }

        /// <summary>
        /// In a normal run the states follow the listed order. AUTO_READY_READ_CURRENT loops back
        /// to AUTO_READ_CURRENT for more samples or to AUTO_INIT_RTD_INSTRUMENT for the next point,
        /// and goes to AUTO_START for the next batch range.
        /// </summary>
        private enum MyState : int
        {
            AUTO_INIT,
            AUTO_WAIT_INIT,
            AUTO_START,
            AUTO_WAIT_START,
            AUTO_INIT_RANGE,
            AUTO_WAIT_INIT_RANGE,
            AUTO_INIT_RTD_INSTRUMENT,
            AUTO_WAIT_BEFORE_READ_INSTRUMENT,
            AUTO_READ_CURRENT,
            AUTO_WAIT_READ_CURRENT,
            AUTO_READY_READ_CURRENT,
            AUTO_ERROR,
            AUTO_STOP
        }
        /// <summary>
        /// Only the tick handler, ButtonStart_Click, ButtonStop_Click and ButtonBreak_Click change
        /// this. A change made by a click takes effect on the next tick.
        /// </summary>
        private MyState State = MyState.AUTO_INIT;

        /// <summary>
        /// Setpoint text sent to the RTD simulator. It is the ModuleXTR108.Rtd result for the
        /// temperature, formatted "#00.000", with any comma replaced by a dot so the decimal
        /// separator does not follow the culture.
        /// </summary>
        private string MyNextValue;
        /// <summary>
        /// Used in two ways. In AUTO_WAIT_START and AUTO_WAIT_READ_CURRENT it counts ticks down to
        /// zero. Between AUTO_INIT_RTD_INSTRUMENT and AUTO_WAIT_BEFORE_READ_INSTRUMENT it holds a
        /// millisecond tick count.
        /// </summary>
        private int DelayCounter;
        private int InTime;
        /// <summary>
        /// The averaged reading for the current point. MyCurrentString is the same value formatted
        /// "#00.0000".
        /// </summary>
        private decimal MyCurrent;
        private string MyCurrentString;
        private decimal LowValue;
        private decimal HighValue;
        private decimal StepValue;
        private decimal PresentValue;
        /// <summary>
        /// MeanValue is the latest sample. MeanValueTotal adds up the earlier samples,
        /// NumberOfMeanValue is the sample count per point, and WorkingNumberofMeanValue counts
        /// down the samples still to take.
        /// </summary>
        private decimal MeanValue;
        private decimal MeanValueTotal;
        private int NumberOfMeanValue;
        private int WorkingNumberofMeanValue;
        /// <summary>
        /// Settling time in seconds. It is set from TextBox1 by TextBox1_TextChanged and used in
        /// AUTO_WAIT_BEFORE_READ_INSTRUMENT.
        /// </summary>
        private int TimeBeforeMeasuring;
        private DateTime MyDate;
        /// <summary>
        /// Zero for a single-range run. Otherwise it is the number of ranges in ComboBox1 for a
        /// batch.
        /// </summary>
        private int NumbersOfRange;
        /// <summary>
        /// One-based position of the batch range being measured. ComboBox1 is indexed with
        /// ItemIndex - 1.
        /// </summary>
        private int ItemIndex;
        private int SaveLinePosition;
        private string EmpthyField = "               ";
        /// <summary>
        /// Text of the button that started the run: "Start", "Test default" or "Start Batch". The
        /// states compare against "Test default" to skip FormCalibration.
        /// </summary>
        public string Button;
        /// <summary>
        /// Tick counter for the wait in AUTO_WAIT_INIT_RANGE. It is reset to zero whenever a state
        /// ends a wait.
        /// </summary>
        private int TimeOutAutoTest;
        /// <summary>
        /// Number of range-setup timeouts in this run. Once it passes 2 the run stops.
        /// </summary>
        private int MaxInitTimes;

        /// <summary>
        /// Does one step of the run per timer tick. Most states do their work, set the next State
        /// and leave. The wait states stay put until their condition holds, so a run lasts as many
        /// ticks as its waits need.
        /// </summary>
        public void TimerStateMaskin_Tick(System.Object sender, System.EventArgs e)
        {
            int i = 0;
            // Goes up on every tick in every state. AUTO_WAIT_INIT_RANGE adds one more, so that
            // wait advances it by two per tick.
            TimeOutAutoTest += 1;
            switch (State)
            {
                // Locks the controls that would start another run or edit the range list.
                // AUTO_STOP turns them back on.
                case MyState.AUTO_INIT:
                    {
                        ButtonRead.Enabled = false;
                        TimerButtons.Enabled = true;
                        ButtonStart.Enabled = false;
                        ButtonStartBatch.Enabled = false;
                        ButtonTestDefault.Enabled = false;
                        ButtonStop.Text = "Wait";
                        ButtonAddRange.Enabled = false;
                        ButtonSaveRange.Enabled = false;
                        ButtonClearRange.Enabled = false;
                        ButtonLoadRange.Enabled = false;

                        MeanValue = 0m;
                        // Clears the accumulators so samples from a run that was stopped part way
                        // do not carry into this one.
                        MeanValueTotal = 0m;
                        // Reads the sample count for the mean. An entry that is not a whole
                        // number stops the run.
                        if (!int.TryParse(TextBoxMeanSample.Text, out NumberOfMeanValue))
                        {
                            // State is set before the modal message box. Ticks that arrive while
                            // the box is open then go straight to AUTO_STOP.
                            State = MyState.AUTO_STOP;
                            MessageBox.Show("Input value is not correct");
                            break;
                        }
                        WorkingNumberofMeanValue = NumberOfMeanValue;

                        MyDate = DateTime.Now;

                        // Both branches write the same header. Only a single-range run moves focus
                        // to the text box.
                        if (NumbersOfRange == 0)
                        {
                            RichTextBox1.AppendText("\r\n" + "START " + MyDate.ToString() + "\r\n");
                            RichTextBox1.AppendText("Time before measuring = " + TextBox1.Text + " sek\r\n");
                            RichTextBox1.AppendText("Points = " + TextBoxStep.Text + "\r\n");
                            RichTextBox1.Focus();
                        }
                        else
                        {
                            RichTextBox1.AppendText("\r\n" + "START " + MyDate.ToString() + "\r\n");
                            RichTextBox1.AppendText("Time before measuring = " + TextBox1.Text + " sek\r\n");
                            RichTextBox1.AppendText("Points = " + TextBoxStep.Text + "\r\n");
                        }

                        // A normal start has FormCalibration read the device and waits for it.
                        // Test default goes straight to AUTO_START.
                        if (Button != "Test default")
                        {
                            FormCalibration.Default.ButtonRead_Click(sender, e);
                            State = MyState.AUTO_WAIT_INIT;
                        }
                        else
                            State = MyState.AUTO_START;
                        break;
                    }

                case MyState.AUTO_WAIT_INIT:
                    {
                        // Polls FormCalibration. Its ButtonRead being enabled again is taken as
                        // the sign that the read has finished. TimerButtons, enabled in AUTO_INIT,
                        // polls the same button.
                        if (FormCalibration.Default.ButtonRead.Enabled == true)
                        {
                            TimerButtons.Enabled = false;
                            ButtonRead.Enabled = true;
                            ButtonStop.Text = "Stop";
                            ButtonStop.Enabled = true;
                            State = MyState.AUTO_START;
                        }

                        break;
                    }

                case MyState.AUTO_START:
                    {
                        // The next state is set first so the catch below can replace it with
                        // AUTO_STOP if any parse fails.
                        State = MyState.AUTO_WAIT_START;
                        try
                        {
                            if (NumbersOfRange == 0)
                            {
                                // Single range: the limits come straight from TextBoxUpper and
                                // TextBoxLower. The Rtd values are shown in the read-only boxes on
                                // the right.
                                TextBoxRTDUpper.Text = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxUpper.Text), 100f), "#00.000").Replace(",", ".");
                                TextBoxRtdLower.Text = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                TextBoxNext.Text = MyNextValue;
                                // The limits and point count go through int.Parse. A bound with a
                                // fraction or a non-number throws and ends the run through the
                                // catch.
                                HighValue = (decimal)int.Parse(TextBoxUpper.Text);
                                LowValue = (decimal)int.Parse(TextBoxLower.Text);
                                StepValue = (decimal)int.Parse(TextBoxStep.Text);

                                // Picks the first point. It is the lower limit unless reverse mode
                                // is on and the current pass goes downward.
                                if (CheckBoxReverse.Checked == false)
                                {
                                    PresentValue = LowValue;
                                    MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                    TextBoxNext.Text = MyNextValue;
                                }
                                else if (StepUpwards == true)
                                {
                                    PresentValue = LowValue;
                                    MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                    TextBoxNext.Text = MyNextValue;
                                }
                                else
                                {
                                    PresentValue = HighValue;
                                    MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxUpper.Text), 100f), "#00.000").Replace(",", ".");
                                    TextBoxNext.Text = MyNextValue;
                                }
                            }
                            else
                            {
                                // Batch: the current range is read from ComboBox1, and LoopCounter
                                // is reloaded from TextBoxLoop for each range.
                                NumbersOfRange = ComboBox1.Items.Count;

                                string lowerText = null;
                                string upperText = null;
                                int dashIndex = 0;
                                string rangeItem = ComboBox1.Items[ItemIndex - 1].ToString();
                                // The search starts at index 1 so a minus sign on the lower bound
                                // is not taken as the separator.
                                dashIndex = rangeItem.IndexOf("-", 1);

                                // For example, "-20 - 50" has its separator at index 4, giving
                                // lowerText "-20" and upperText "50". An item without a separator
                                // makes IndexOf return -1, and Substring then throws into the
                                // catch.
                                lowerText = rangeItem.Substring(0, dashIndex).Trim();
                                upperText = rangeItem.Remove(0, dashIndex + 1).Trim();

                                // The parsed bounds are written back into the boxes because later
                                // states read them from there, including AUTO_INIT_RANGE and the
                                // restart of each pass.
                                TextBoxUpper.Text = upperText;
                                TextBoxLower.Text = lowerText;

                                TextBoxRTDUpper.Text = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(upperText), 100f), "#00.000").Replace(",", ".");
                                TextBoxRtdLower.Text = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(lowerText), 100f), "#00.000").Replace(",", ".");
                                MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(lowerText), 100f), "#00.000").Replace(",", ".");
                                TextBoxNext.Text = MyNextValue;
                                HighValue = (decimal)int.Parse(upperText);
                                LowValue = (decimal)int.Parse(lowerText);
                                StepValue = (decimal)int.Parse(TextBoxStep.Text);

                                if (CheckBoxReverse.Checked == false)
                                {
                                    PresentValue = LowValue;
                                    MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(lowerText), 100f), "#00.000").Replace(",", ".");
                                    TextBoxNext.Text = MyNextValue;
                                }
                                else if (StepUpwards == true)
                                {
                                    PresentValue = LowValue;
                                    MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(lowerText), 100f), "#00.000").Replace(",", ".");
                                    TextBoxNext.Text = MyNextValue;
                                }
                                else
                                {
                                    PresentValue = HighValue;
                                    MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(upperText), 100f), "#00.000").Replace(",", ".");
                                    TextBoxNext.Text = MyNextValue;
                                }

                                LoopCounter = int.Parse(TextBoxLoop.Text);
                            }

                            MyDate = DateTime.Now;
                            // The header row starts with "Direction", then the lower limit, then
                            // one tab-separated column for each later point.
                            RichTextBox1.AppendText("Range = " + TextBoxLower.Text + " - " + TextBoxUpper.Text + " °C" + "\r\n");
                            RichTextBox1.Focus();

                            // At least two points are used, so i is at least 1 and the division
                            // below never has a zero divisor.
                            if (StepValue < 2)
                                StepValue = 2;

                            // i is the number of intervals, one less than the number of points.
                            i = (int)StepValue - 1;
                            string text = EmpthyField;
                            text = "Direction ";
                            RichTextBox1.AppendText(text);

                            text = TextBoxLower.Text + "°C";
                            RichTextBox1.AppendText(text + "\t");

                            // For example, Lower 0, Upper 100 and Points 5 give i = 4 and a step
                            // of 25. The header then shows 0°C, 25.00°C, 50.00°C, 75.00°C and
                            // 100.00°C.
                            if (i != 0)
                                StepValue = (HighValue - LowValue) / (decimal)i;
                            else
                                StepValue = Math.Abs(LowValue) + Math.Abs(HighValue);

                            if (i != 0)
                            {
                                // Each pass adds one step and prints the temperature for the
                                // header only. No instrument is driven here.
                                do
                                {
                                    PresentValue = PresentValue + StepValue;
                                    text = Strings.Format(PresentValue, "#0.00") + "°C";
                                    RichTextBox1.AppendText(text + "\t");
                                    i -= 1;
                                }
                                while (!(i <= 0));
                            }
                            RichTextBox1.AppendText("\r\n");
                            text = "Up";
                            RichTextBox1.AppendText(text + "\t");
                            // The header loop moved PresentValue, so it is put back at the lower
                            // limit before measuring starts.
                            PresentValue = LowValue;
                        }
                        catch
                        {
                            State = MyState.AUTO_STOP;
                            MessageBox.Show("Input value is not correct");
                        }

                        break;
                    }

                // Counts down the 20 ticks set by ButtonStart_Click. Between batch ranges
                // DelayCounter has already reached zero in AUTO_WAIT_READ_CURRENT, so there is no
                // extra wait.
                case MyState.AUTO_WAIT_START:
                    {
                        if (DelayCounter != 0)
                        {
                            DelayCounter -= 1;
                            return;
                        }

                        State = MyState.AUTO_INIT_RANGE;
                        // Reset only here, so the retries from AUTO_WAIT_INIT_RANGE add up within
                        // one range setup.
                        MaxInitTimes = 0;
                        break;
                    }

                case MyState.AUTO_INIT_RANGE:
                    {
                        // When CheckBoxConfig is checked, the device keeps its own range and
                        // nothing is written to FormCalibration.
                        if (CheckBoxConfig.Checked == false)
                        {
                            if (Button != "Test default")
                            {
                                TimeOutAutoTest = 0;
                                // Each bound plus 273 goes into FormCalibration's range boxes, for
                                // example 100 becomes " 373". Conversion.Str puts a leading space
                                // before positive numbers.
                                FormCalibration.Default.TextBoxUpperRange.Text = Conversion.Str(Conversion.Val(TextBoxUpper.Text) + 273.0);
                                FormCalibration.Default.TextBoxLowerRange.Text = Conversion.Str(Conversion.Val(Convert.ToString(int.Parse(TextBoxLower.Text) + 273)));
                                FormCalibration.Default.TextBoxUpperRange.Update();
                                FormCalibration.Default.TextBoxLowerRange.Update();
                                // FormMicroPAQSoft's answer timer is stopped before
                                // FormCalibration sends the range.
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Stop();
                                FormMicroPAQSoft.Default.TimerWaitAnswer.Enabled = false;

                                TimeOutAutoTest = 0;
                                // The send is repeated at most twice more, each time only if
                                // FormCommunication reports the port still closed. That makes up
                                // to three attempts per tick.
                                FormCalibration.Default.ButtonSharpAndCustom_Click(sender, e);

                                if (FormCommunication.Default.CheckIfMicroPaqPortIsOpen() == false)
                                {
                                    FormCalibration.Default.ButtonSharpAndCustom_Click(sender, e);
                                }

                                if (FormCommunication.Default.CheckIfMicroPaqPortIsOpen() == false)
                                {
                                    FormCalibration.Default.ButtonSharpAndCustom_Click(sender, e);
                                }

                                // Stop is disabled while the device takes the range.
                                // ButtonStop_Click also ignores this state, so only Break can end
                                // the run here.
                                ButtonStop.Enabled = false;
                                ButtonStop.Text = "Wait";
                                State = MyState.AUTO_WAIT_INIT_RANGE;
                            }
                            else
                                State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                        }
                        else
                        {
                            TimeOutAutoTest = 0;
                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                            ButtonStop.Enabled = true;
                            ButtonStop.Text = "Stop";
                        }

                        break;
                    }

                case MyState.AUTO_WAIT_INIT_RANGE:
                    {
                        // Module1.WriteSharpAndCustum reaching "READY" means the range write has
                        // finished.
                        if (Module1.WriteSharpAndCustum == "READY")
                        {
                            TimeOutAutoTest = 0;
                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                            ButtonStop.Enabled = true;
                            ButtonStop.Text = "Stop";
                        }
                        else
                        {
                            // With the increment at the top of the tick, the counter passes 350
                            // after about 175 ticks. Setup is then redone; the third timeout ends
                            // the run.
                            TimeOutAutoTest += 1;
                            if (TimeOutAutoTest > 350)
                            {
                                State = MyState.AUTO_INIT_RANGE;
                                MaxInitTimes += 1;
                                if (MaxInitTimes > 2)
                                {
                                    State = MyState.AUTO_STOP;
                                }
                            }
                        }

                        break;
                    }

                case MyState.AUTO_INIT_RTD_INSTRUMENT:
                    {
                        // The next state is set before the send handlers run. The sequence reaches
                        // AUTO_WAIT_BEFORE_READ_INSTRUMENT even if a handler shows a dialog.
                        State = MyState.AUTO_WAIT_BEFORE_READ_INSTRUMENT;
                        // MyNextValue goes into the selected simulator form's command box, and
                        // that form's send handler is called as if its button had been clicked.
                        // The radio buttons share one group, so only one branch runs.
                        if (RadioButtonRTDMartel.Checked)
                        {
                            FormMartel3001.Default.TextBoxCommand.Text = MyNextValue;
                            FormMartel3001.Default.ButtonSendCommand_Click(sender, e);
                        }

                        if (RadioButtonRTDFluke525A.Checked)
                        {
                            FormFluke525A.Default.TextBoxCommand.Text = MyNextValue;
                            FormFluke525A.Default.ButtonSendToFluke525A_Click(sender, e);
                        }

                        if (RadioButtonRTDMeaTest.Checked)
                        {
                            FormFluke525A.Default.TextBoxCommand.Text = MyNextValue;
                            FormFluke525A.Default.ButtonSendToFluke525A_Click(sender, e);
                        }

                        // Stores the current millisecond tick count as the start of the settling
                        // wait.
                        DelayCounter = new Computer().Clock.TickCount;
                        break;
                    }
                case MyState.AUTO_WAIT_BEFORE_READ_INSTRUMENT:
                    {
                        InTime = new Computer().Clock.TickCount;
                        // Waits for the settling time plus 600 ms. For example,
                        // TimeBeforeMeasuring 5 waits more than 5600 ms after the setpoint was
                        // sent.
                        if (Math.Abs(InTime - DelayCounter) > TimeBeforeMeasuring * 1000 + 600)
                        {
                            State = MyState.AUTO_READ_CURRENT;
                        }

                        break;
                    }

                case MyState.AUTO_READ_CURRENT:
                    {
                        // Gives the meter form five ticks to fill its result box before
                        // AUTO_READY_READ_CURRENT reads it.
                        DelayCounter = 5;
                        State = MyState.AUTO_WAIT_READ_CURRENT;
                        // Asks the selected meter form for a reading. Both Agilent choices call
                        // the same handler on FormAgilent.
                        if (RadioButtonMartel.Checked)
                        {
                            FormMartel3001.Default.ButtonReadMartel_Click(sender, e);
                        }
                        else if (RadioButtonAgilent34405A.Checked)
                        {
                            FormAgilent.Default.ButtonGetDCV_Click(sender, e);
                        }
                        else if (RadioButton34410A.Checked)
                        {
                            FormAgilent.Default.ButtonGetDCV_Click(sender, e);
                        }
                    }
                    break;
                case MyState.AUTO_WAIT_READ_CURRENT:
                    {
                        // Counts down the five ticks set in AUTO_READ_CURRENT.
                        if (DelayCounter != 0)
                        {
                            DelayCounter -= 1;
                            return;
                        }

                        TimeOutAutoTest = 0;
                        State = MyState.AUTO_READY_READ_CURRENT;
                        break;
                    }

                case MyState.AUTO_READY_READ_CURRENT:
                    {
                        try
                        {
                            if (RadioButtonMartel.Checked)
                            {
                                // The meter form's text is parsed as a decimal and divided by
                                // 10000. For example, "123456" gives 12.3456. Text that cannot be
                                // parsed ends the run through the catch.
                                MeanValue = decimal.Parse(FormMartel3001.Default.TextBoxMartelCurrentmicroA.Text) / new decimal(10000);
                            }
                            else if (RadioButtonAgilent34405A.Checked)
                            {
                                MeanValue = decimal.Parse(FormAgilent.Default.TextBoxDCV.Text) / new decimal(10000);
                            }
                            else if (RadioButton34410A.Checked)
                            {
                                MeanValue = decimal.Parse(FormAgilent.Default.TextBoxDCV.Text) / new decimal(10000);
                            }

                            // Sample averaging with 3 samples per point: after the first reading
                            // the working count drops from 3 to 2 and the total holds r1. After
                            // the second it is 1 and the total is r1+r2. The third reading gives
                            // MyCurrent = (r1+r2+r3)/3 and the count reaches 0. With a sample
                            // count of zero, no average is formed and MyCurrent keeps its earlier
                            // value.
                            if (WorkingNumberofMeanValue == 1)
                            {
                                WorkingNumberofMeanValue -= 1;
                                MyCurrent = (MeanValueTotal + MeanValue) / (decimal)NumberOfMeanValue;
                                MyCurrentString = Strings.Format(MyCurrent, "#00.0000");
                            }
                            else
                            {
                                if (WorkingNumberofMeanValue > 1)
                                {
                                    WorkingNumberofMeanValue -= 1;
                                }

                                MeanValueTotal = MeanValueTotal + MeanValue;
                            }

                            // The point is complete. The accumulators are reset and the sample
                            // count is read again, so an edit to TextBoxMeanSample during the run
                            // applies from the next point.
                            if (WorkingNumberofMeanValue == 0)
                            {
                                MeanValue = 0m;
                                MeanValueTotal = 0m;
                                NumberOfMeanValue = int.Parse(TextBoxMeanSample.Text);
                                WorkingNumberofMeanValue = NumberOfMeanValue;

                                if (CheckBoxReverse.Checked == false)
                                {
                                    // Forward mode writes each point with three decimals through
                                    // the shared ModuleXTR108.TestString.
                                    ModuleXTR108.TestString = Strings.Format(MyCurrent, "#00.000");
                                    RichTextBox1.AppendText(ModuleXTR108.TestString + "\t");
                                    // The next point is one step higher. Comparing against
                                    // HighValue plus half a step lets the top point through even
                                    // when the step does not divide the range exactly.
                                    PresentValue = PresentValue + StepValue;

                                    if (PresentValue < HighValue + StepValue / 2)
                                    {
                                        // The clamp stops the last point from going past the upper
                                        // limit when decimal steps overshoot it.
                                        PresentValue = Math.Min(PresentValue, HighValue);
                                        TextBoxNext.Text = PresentValue.ToString();
                                        // The setpoint is worked out again from the new
                                        // temperature, with TextBoxNext as the intermediate text.
                                        MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)decimal.Parse(TextBoxNext.Text), 100f), "#00.000").Replace(",", ".");
                                        State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                    }
                                    else
                                    {
                                        // The upper limit has been passed, which completes one
                                        // pass. Each completed pass uses one loop count.
                                        if (LoopCounter != 0)
                                        {
                                            LoopCounter -= 1;
                                        }

                                        if (LoopCounter == 0)
                                        {
                                            State = MyState.AUTO_STOP;
                                            // In a batch, a following range restarts at
                                            // AUTO_START. After the last range ItemIndex exceeds
                                            // NumbersOfRange and the run stays in AUTO_STOP.
                                            if (NumbersOfRange != 0)
                                            {
                                                ItemIndex += 1;
                                                if (ItemIndex <= NumbersOfRange)
                                                {
                                                    // The diagnostic line with the module values is
                                                    // written only when another range follows.
                                                    RichTextBox1.AppendText("Diff=" + ModuleXTR108.DiffInRange.ToString() + " /S_Zero=" + ModuleMicoPAQ.MyStartZero.ToString() + " /S_Iref=" + ModuleMicoPAQ.MyStartIref.ToString() + " /Zero=" + ModuleMicoPAQ.MyZeroSave.ToString() + " /Iref=" + ModuleMicoPAQ.MyIrefSave.ToString());
                                                    RichTextBox1.AppendText("\r\n" + "*********** End Range " + Strings.Format(ItemIndex - 1, "#0") + " ***********");
                                                    RichTextBox1.AppendText("\r\n\r\n");
                                                    State = MyState.AUTO_START;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // More loops remain: a new Up row starts at the lower
                                            // limit.
                                            RichTextBox1.AppendText("\r\n");
                                            RichTextBox1.AppendText("Up\t");
                                            PresentValue = LowValue;
                                            MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                        }
                                    }
                                }
                                else if (StepUpwards == true)
                                {
                                    // Reverse mode, upward pass: each reading is written straight
                                    // into the Up row with four decimals.
                                    RichTextBox1.AppendText(Strings.Format(MyCurrent, "#00.0000") + "\t");
                                    PresentValue = PresentValue + StepValue;

                                    if (PresentValue < HighValue + StepValue / 2)
                                    {
                                        PresentValue = Math.Min(PresentValue, HighValue);
                                        TextBoxNext.Text = PresentValue.ToString();
                                        MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)decimal.Parse(TextBoxNext.Text), 100f), "#00.000").Replace(",", ".");
                                        State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                    }
                                    else
                                    {
                                        // In reverse mode the up pass and the down pass each use
                                        // one loop count. A count of 1 therefore ends after the Up
                                        // row, and 2 gives one Up and one Down row.
                                        if (LoopCounter != 0)
                                        {
                                            LoopCounter -= 1;
                                        }

                                        if (LoopCounter == 0)
                                        {
                                            State = MyState.AUTO_STOP;
                                            StepUpwards = true;

                                            if (NumbersOfRange != 0)
                                            {
                                                ItemIndex += 1;

                                                if (ItemIndex <= NumbersOfRange)
                                                {
                                                    RichTextBox1.AppendText("\r\n" + "*********** End Range " + Strings.Format(ItemIndex - 1, "#0") + " ***********");
                                                    RichTextBox1.AppendText("\r\n\r\n");
                                                    State = MyState.AUTO_START;
                                                }
                                            }
                                        }
                                        else if (StepUpwards == true)
                                        {
                                            // The down pass begins at the upper limit. ReverseList
                                            // is emptied so it holds only this pass's readings.
                                            StepUpwards = false;
                                            RichTextBox1.AppendText("\r\n");
                                            RichTextBox1.AppendText("Down\t");
                                            ReverseList.Clear();
                                            SaveLinePosition = RichTextBox1.GetFirstCharIndexOfCurrentLine();

                                            PresentValue = HighValue;
                                            MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxUpper.Text), 100f), "#00.000").Replace(",", ".");
                                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                        }
                                        else
                                        {
                                            StepUpwards = true;
                                            RichTextBox1.AppendText("\r\n");
                                            RichTextBox1.AppendText("Up\t");
                                            PresentValue = LowValue;
                                            MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                        }
                                    }
                                }
                                else
                                {
                                    // Downward pass: readings are held back rather than written,
                                    // because they arrive from high to low.
                                    ReverseList.Add(MyCurrentString + "\t");
                                    RichTextBox1.GetFirstCharIndexOfCurrentLine();

                                    PresentValue = PresentValue - StepValue;

                                    // Mirror image of the upward test. Half a step below the lower
                                    // limit still counts, and the clamp keeps the last point from
                                    // going below it.
                                    if (PresentValue > LowValue - StepValue / 2)
                                    {
                                        PresentValue = Math.Max(PresentValue, LowValue);
                                        TextBoxNext.Text = PresentValue.ToString();
                                        MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)decimal.Parse(TextBoxNext.Text), 100f), "#00.000").Replace(",", ".");
                                        State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                    }
                                    else
                                    {
                                        if (LoopCounter != 0)
                                        {
                                            LoopCounter -= 1;
                                        }

                                        if (LoopCounter == 0)
                                        {
                                            State = MyState.AUTO_STOP;

                                            if (NumbersOfRange != 0)
                                            {
                                                // The held readings are written low to high so they
                                                // sit under the matching header columns.
                                                ReverseList.Reverse();
                                                RichTextBox1.AppendText(string.Concat(ReverseList));

                                                StepUpwards = true;
                                                ItemIndex += 1;

                                                if (ItemIndex <= NumbersOfRange)
                                                {
                                                    RichTextBox1.AppendText("\r\n" + "*********** End Range " + Strings.Format(ItemIndex - 1, "#0") + " ***********");
                                                    RichTextBox1.AppendText("\r\n\r\n");
                                                    State = MyState.AUTO_START;
                                                }
                                            }
                                            else
                                            {
                                                ReverseList.Reverse();
                                                RichTextBox1.AppendText(string.Concat(ReverseList));
                                            }
                                        }
                                        else if (StepUpwards == true)
                                        {
                                            StepUpwards = false;
                                            ReverseList.Clear();

                                            RichTextBox1.AppendText("\r\n");
                                            RichTextBox1.AppendText("Down\t");
                                            PresentValue = HighValue;
                                            MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxUpper.Text), 100f), "#00.000").Replace(",", ".");
                                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                        }
                                        else
                                        {
                                            StepUpwards = true;
                                            // A down pass has finished with loops left. Its
                                            // readings are flushed and a new Up row begins.
                                            ReverseList.Reverse();
                                            RichTextBox1.AppendText(string.Concat(ReverseList));

                                            RichTextBox1.AppendText("\r\n");
                                            RichTextBox1.AppendText("Up\t");
                                            PresentValue = LowValue;
                                            MyNextValue = Strings.Format(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f), "#00.000").Replace(",", ".");
                                            State = MyState.AUTO_INIT_RTD_INSTRUMENT;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // More samples are needed for this point. The meter is read again
                                // without sending a new setpoint.
                                State = MyState.AUTO_READ_CURRENT;
                            }
                        }
                        catch
                        {
                            // Any parse or formatting failure while handling the reading ends the
                            // run. The last good MyCurrent is shown with the message.
                            State = MyState.AUTO_STOP;
                            RichTextBox1.AppendText("Error in value from Martel/Agilent  " + MyCurrent.ToString());
                            MessageBox.Show("Error in value from Martel/Agilent   " + MyCurrent.ToString());
                        }

                        break;
                    }

                // Writes the end time, stops the timer and turns the start and range-editing
                // buttons back on. Stop and Break reach this state on the next tick.
                case MyState.AUTO_STOP:
                    {
                        MyDate = DateTime.Now;
                        RichTextBox1.AppendText("\r\n" + "End " + MyDate.ToString() + "\r\n");

                        StepUpwards = true;
                        ButtonStop.Text = "Stop";
                        ButtonStop.Enabled = false;
                        TimerStateMaskin.Enabled = false;
                        TimeOutAutoTest = 0;

                        ButtonStart.Enabled = true;
                        ButtonTestDefault.Enabled = true;
                        ButtonAddRange.Enabled = true;
                        ButtonSaveRange.Enabled = true;
                        ButtonClearRange.Enabled = true;
                        ButtonLoadRange.Enabled = true;
                        ButtonStartBatch.Enabled = true;
                        break;
                    }

                case MyState.AUTO_ERROR:
                    {
                        // The timer is disabled before the message box, because MessageBox.Show
                        // runs a message loop and ticks could otherwise keep running the state
                        // machine while it is open.
                        TimerStateMaskin.Enabled = false;
                        TimeOutAutoTest = 0;
                        MessageBox.Show("Error in TimerStateMaskin");
                        RichTextBox1.AppendText("\r\n" + "Error in TimerStateMaskin " + "\r\n");
                        State = MyState.AUTO_STOP;
                        break;
                    }

                default:
                    {
                        // An unknown State is handled like AUTO_ERROR: the timer stops before the
                        // message box is shown.
                        TimerStateMaskin.Enabled = false;
                        TimeOutAutoTest = 0;
                        MessageBox.Show("Undefined error in TimerStateMaskin");
                        RichTextBox1.AppendText("\r\n" + "Undefined error in TimerStateMaskin " + "\r\n");
                        State = MyState.AUTO_STOP;
                        break;
                    }
            }
        }

        /// <summary>
        /// Shared Leave handler for the upper, lower and point-count boxes, told apart by their Tag
        /// values "1", "2" and "3". It refreshes the matching Rtd box. A conversion error is
        /// swallowed and the box keeps its old text.
        /// </summary>
        public void TextBoxUpper_Leave(System.Object sender, System.EventArgs e)
        {
            int i = 0;
            i = Convert.ToInt32(((Control)sender).Tag);

            switch (i)
            {
                case 1:
                    {
                        try
                        {
                            TextBoxRTDUpper.Text = Strings.Format(Conversion.Str(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxUpper.Text), 100f)), "#00.000").Replace(",", ".");
                        }
                        catch
                        {
                        }

                        break;
                    }

                case 2:
                    {
                        try
                        {
                            TextBoxRtdLower.Text = Strings.Format(Conversion.Str(ModuleXTR108.Rtd((float)Conversion.Val(TextBoxLower.Text), 100f)), "#00.000").Replace(",", ".");
                        }
                        catch
                        {
                        }

                        break;
                    }

                // Tag "3" belongs to the point-count box, which has no Rtd box to refresh.
                case 3:
                    {
                        break;
                    }

                default:
                    {
                        MessageBox.Show(" Error in TextBoxUpper/Lower/Step.Leave");
                        break;
                    }
            }
        }

        /// <summary>
        /// Keeps LoopCounter in step with the box. An empty box also fails int.Parse, so deleting
        /// every digit shows the message and puts back 1. Setting Text raises this event again, and
        /// that call parses correctly.
        /// </summary>
        public void TextBoxLoop_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                LoopCounter = int.Parse(TextBoxLoop.Text);
            }
            catch
            {
                MessageBox.Show("Not a validity value");
                LoopCounter = 1;
                TextBoxLoop.Text = "1";
            }
        }

        /// <summary>
        /// Same pattern for the settling time in seconds, falling back to 1 on text that does not
        /// parse.
        /// </summary>
        public void TextBox1_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                TimeBeforeMeasuring = int.Parse(TextBox1.Text);
            }
            catch
            {
                MessageBox.Show("Not a validity value");
                TimeBeforeMeasuring = 1;
                TextBox1.Text = "1";
            }
        }

        /// <summary>
        /// Checks "lower - upper" text and adds it to ComboBox1 in the same normalised "lower -
        /// upper" form that AUTO_START splits. Both bounds must parse as decimals and lower must be
        /// the smaller.
        /// </summary>
        public void ButtonAddRange_Click(System.Object sender, System.EventArgs e)
        {
            int dashIndex = 0;
            string lowerText = null;
            string upperText = null;
            decimal upper = default(decimal);

            if (TextBoxAddRange.Text.Contains("-"))
            {
                // Searching from index 1 lets the lower bound carry a minus sign. Text such as
                // "-5", whose only dash is at index 0, gives -1 and is rejected.
                dashIndex = TextBoxAddRange.Text.IndexOf("-", 1);

                if (dashIndex > 0)
                {
                    lowerText = TextBoxAddRange.Text.Substring(0, dashIndex).Trim();
                    upperText = TextBoxAddRange.Text.Remove(0, dashIndex + 1).Trim();
                }
                else
                {
                    MessageBox.Show("Error in range");
                    return;
                }

                try
                {
                    decimal lower = decimal.Parse(lowerText);
                    upper = decimal.Parse(upperText);
                    if (lower < upper)
                    {
                        if (ComboBox1.Items.Count != 0)
                        {
                            // A duplicate is added only if the user confirms. Cancel leaves the
                            // list unchanged.
                            for (int n = 0, loopTo = ComboBox1.Items.Count - 1; n <= loopTo; n++)
                            {
                                if (ComboBox1.Items[n].ToString() == lowerText + " - " + upperText)
                                {
                                    if (Interaction.MsgBox("Already in Range,Ok to add again?", MsgBoxStyle.OkCancel) != MsgBoxResult.Ok)
                                        return;
                                }
                            }

                            ComboBox1.Items.Add(lowerText + " - " + upperText);
                        }
                        else
                        {
                            ComboBox1.Items.Add(lowerText + " - " + upperText);
                        }

                        // Shows the new range and selects the input text, so the next range can be
                        // typed over it.
                        ComboBox1.Text = lowerText + " - " + upperText;
                        TextBoxAddRange.Focus();
                        TextBoxAddRange.Select(0, TextBoxAddRange.TextLength);
                    }
                    else
                    {
                        MessageBox.Show("Range must be increasing");
                    }
                }
                catch
                {
                    MessageBox.Show("This is not a correct numeric rangevalue");
                }
            }
            else
            {
                MessageBox.Show("There must be a \" - \" between values");
            }
        }

        /// <summary>
        /// Only requests the stop. It is ignored during AUTO_WAIT_INIT_RANGE, where the button is
        /// disabled as well.
        /// </summary>
        public void ButtonStop_Click(System.Object sender, System.EventArgs e)
        {
            if (State != MyState.AUTO_WAIT_INIT_RANGE)
            {
                State = MyState.AUTO_STOP;
            }
        }

        public void ButtonClear_Click(System.Object sender, System.EventArgs e)
        {
            RichTextBox1.Clear();
        }

        public void ButtonClearRange_Click(System.Object sender, System.EventArgs e)
        {
            ComboBox1.Items.Clear();
        }

        /// <summary>
        /// The designer hides this button. When clicked it starts a FormCalibration read and lets
        /// TimerButtons re-enable it once that read has finished.
        /// </summary>
        public void ButtonRead_Click(object sender, EventArgs e)
        {
            ButtonRead.Enabled = false;
            TimerButtons.Enabled = true;
            FormCalibration.Default.ButtonRead_Click(sender, e);
        }

        /// <summary>
        /// Polls FormCalibration until its ButtonRead is enabled again, then stops polling and
        /// re-enables this form's button.
        /// </summary>
        public void TimerButtons_Tick(System.Object sender, System.EventArgs e)
        {
            if (FormCalibration.Default.ButtonRead.Enabled == true)
            {
                TimerButtons.Enabled = false;
                ButtonRead.Enabled = true;
            }
        }

        /// <summary>
        /// Common start for Start, Test default and Start Batch. The sender's text is stored in
        /// Button, the timer is enabled and the state machine is reset to AUTO_INIT.
        /// </summary>
        public void ButtonStart_Click(System.Object sender, System.EventArgs e)
        {
            Button button = null;
            button = (Button)sender;

            Button = button.Text;
            TimerStateMaskin.Enabled = true;
            StepUpwards = true;
            State = MyState.AUTO_INIT;

            // FormMartel3001 is put into its REMOTE state with its timer running before any
            // setpoint is sent to it.
            if (RadioButtonRTDMartel.Checked)
            {
                FormMartel3001.Default.StateMartel = FormMartel3001.StateTimerMartel.REMOTE;
                FormMartel3001.Default.TimerMartel.Enabled = true;
            }

            // Gives AUTO_WAIT_START a 20-tick delay before range setup.
            DelayCounter = 20;

            // Throws if TextBoxLoop does not hold an integer. The timer has already been enabled
            // at that point.
            LoopCounter = int.Parse(TextBoxLoop.Text);

            // Single runs clear NumbersOfRange. For Start Batch it keeps the count set by
            // ButtonStartBatch_Click.
            if (Button == "Start" | Button == "Test default")
                NumbersOfRange = 0;
        }

        /// <summary>
        /// Saves the log as plain text. The confirmation line is appended after the save, so it is
        /// not in the file.
        /// </summary>
        public void ButtonSaveToFile_Click(System.Object sender, System.EventArgs e)
        {
            string fileName = null;
            SaveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";

            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = SaveFileDialog1.FileName;
                RichTextBox1.SaveFile(fileName, RichTextBoxStreamType.PlainText);

                RichTextBox1.AppendText("Save File OK! File name: " + fileName + "\r\n");
            }
        }

        /// <summary>
        /// Sets up the batch counters before the shared start. If ComboBox1 is empty,
        /// NumbersOfRange is 0 and the run behaves like a single Start.
        /// </summary>
        public void ButtonStartBatch_Click(System.Object sender, System.EventArgs e)
        {
            NumbersOfRange = ComboBox1.Items.Count;
            ItemIndex = 1;
            ButtonStart_Click(sender, e);
        }

        /// <summary>
        /// Replaces ComboBox1's items with the lines of a file, one range per line. Lines are not
        /// checked here; a malformed line fails later in AUTO_START.
        /// </summary>
        public void ButtonLoadRange_Click(System.Object sender, System.EventArgs e)
        {
            string fileName = null;

            OpenFileDialog1.Filter = "Text files (*.range)|*.range|All files (*.*)|*.*";

            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = OpenFileDialog1.FileName;
                ComboBox1.Items.Clear();
                try
                {
                    // OpenOrCreate means a name that does not exist creates an empty file, which
                    // leaves the list empty.
                    using (var myfile = new System.IO.StreamReader(System.IO.File.Open(fileName, System.IO.FileMode.OpenOrCreate)))
                    {
                        string MyRange;
                        do
                        {
                            MyRange = myfile.ReadLine();
                            if ((MyRange is not null) == true)
                                ComboBox1.Items.Add(MyRange);
                        }
                        while ((MyRange is not null) == true);

                        myfile.Close();
                        // Start Batch is enabled even when no lines were read.
                        ButtonStartBatch.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("The file could not be read:" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Writes each range as one CRLF-terminated line, the format ButtonLoadRange_Click reads
        /// back.
        /// </summary>
        public void ButtonSaveRange_Click(System.Object sender, System.EventArgs e)
        {
            string fileName = null;
            SaveFileDialog1.Filter = "Text files (*.range)|*.range|All files (*.*)|*.*";

            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = SaveFileDialog1.FileName;
                try
                {
                    // FileMode.Create empties an existing file before writing.
                    var myfile = new System.IO.StreamWriter(System.IO.File.Open(fileName, System.IO.FileMode.Create));
                    int count = ComboBox1.Items.Count;

                    for (int j = 0; j < count; j++)
                    {
                        myfile.Write(ComboBox1.Items[j].ToString() + "\r\n");
                    }

                    myfile.Close();
                }
                catch
                {
                    MessageBox.Show("Error writing file");
                }
            }
        }

        /// <summary>
        /// Disables itself, then uses the shared start. Its button text makes AUTO_INIT and
        /// AUTO_INIT_RANGE skip FormCalibration.
        /// </summary>
        public void ButtonTestDefault_Click(System.Object sender, System.EventArgs e)
        {
            ButtonTestDefault.Enabled = false;
            ButtonStart_Click(sender, e);
        }

        public void Button1_Click(System.Object sender, System.EventArgs e)
        {
            FormRegisterControl.Default.Show();
        }

        /// <summary>
        /// CheckedChanged fires both when this button is checked and when it is cleared, so the
        /// form is shown either way.
        /// </summary>
        public void RadioButtonMartel_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            FormMartel3001.Default.Show();
        }

        /// <summary>
        /// Runs when the button is checked or cleared. The mirror setting in StartCalibration201
        /// and the self-test run only when this button is the one now checked.
        /// </summary>
        public void RadioButtonAgilent_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            FormAgilent.Default.Show();
            if (RadioButtonAgilent34405A.Checked)
            {
                StartCalibration201.Default.RadioButtonAgilent33405.Checked = true;
                FormAgilent.Default.SelfTest();
            }
        }

        public void RadioButton34410A_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            FormAgilent.Default.Show();
            if (RadioButton34410A.Checked)
            {
                StartCalibration201.Default.RadioButtonAgilent33410.Checked = true;
                FormAgilent.Default.SelfTest();
            }
        }

        public void ButtonBreak_Click(System.Object sender, System.EventArgs e)
        {
            State = MyState.AUTO_STOP;
        }

        /// <summary>
        /// Shared by all three RTD radio buttons. It reads the group's Checked states rather than
        /// the sender. With FormMartel3001 selected, it puts that form in REMOTE with its timer on
        /// and closes the other form; otherwise it closes FormMartel3001 and sets the emulation
        /// check box to suit the chosen simulator.
        /// </summary>
        public void RadioButtonRTDMartel_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (RadioButtonRTDMartel.Checked)
            {
                FormMartel3001.Default.Show();
                FormFluke525A.Default.CloseFluke525APort();
                FormFluke525A.Default = null;

                FormMartel3001.Default.StateMartel = FormMartel3001.StateTimerMartel.REMOTE;
                FormMartel3001.Default.TimerMartel.Enabled = true;
            }
            else
            {
                FormMartel3001.Default.CloseMartelComPort();
                FormMartel3001.Default = null;
                if (RadioButtonRTDFluke525A.Checked)
                {
                    FormFluke525A.Default.Show();
                    FormFluke525A.Default.CheckBoxEmulMartel.Checked = true;
                }
                else if (RadioButtonRTDMeaTest.Checked)
                {
                    FormFluke525A.Default.Show();
                    FormFluke525A.Default.CheckBoxEmulMartel.Checked = false;
                }
                else
                {
                    MessageBox.Show("Error in RTD selector");
                }
            }
        }

        /// <summary>
        /// Only warns when the box is checked. The effect comes from AUTO_INIT_RANGE skipping the
        /// range write.
        /// </summary>
        public void CheckBoxConfig_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (CheckBoxConfig.Checked)
            {
                MessageBox.Show("Change spann(Upper/Lower) to same as device");
            }
        }

        /// <summary>
        /// Resets the box to 1 when its text is neither empty nor numeric.
        /// </summary>
        public void TextBoxMeanSample_TextChanged(object sender, EventArgs e)
        {
            // An empty box is allowed while typing. AUTO_INIT parses the field with int.TryParse,
            // which needs a whole number.
            if (!string.IsNullOrEmpty(TextBoxMeanSample.Text) && !Information.IsNumeric(TextBoxMeanSample.Text))
            {
                MessageBox.Show("Must be a number");
                TextBoxMeanSample.Text = "1";
                TextBoxMeanSample.SelectAll();
            }
        }

        internal Button ButtonRead;
        internal RichTextBox RichTextBox1;
        internal Label Label1;
        internal Label Label2;
        internal Label Label3;
        internal TextBox TextBoxUpper;
        internal TextBox TextBoxLower;
        internal TextBox TextBoxStep;
        internal Timer TimerButtons;
        internal Button ButtonStart;
        internal Timer TimerStateMaskin;
        internal Button ButtonStop;
        internal Label Label4;
        internal Label Label5;
        internal Label Label6;
        internal TextBox TextBoxRTDUpper;
        internal TextBox TextBoxRtdLower;
        internal TextBox TextBoxNext;
        internal ComboBox ComboBox1;
        internal Label Label7;
        internal TextBox TextBox1;
        internal Button ButtonClear;
        internal Button ButtonAddRange;
        internal Button ButtonClearRange;
        internal TextBox TextBoxAddRange;
        internal TextBox TextBoxLoop;
        internal Label Label8;
        internal Button ButtonSaveToFile;
        internal SaveFileDialog SaveFileDialog1;
        internal Button ButtonStartBatch;
        internal Button ButtonLoadRange;
        internal Button ButtonSaveRange;
        internal OpenFileDialog OpenFileDialog1;
        internal CheckBox CheckBoxReverse;
        internal Label LabelAutoCheckVersion;
        internal Button ButtonTestDefault;
        internal ContextMenuStrip ContextMenuStrip1;
        internal Button Button1;
        internal GroupBox GroupBoxCurrent;
        internal RadioButton RadioButtonAgilent34405A;
        internal RadioButton RadioButtonMartel;
        internal RadioButton RadioButton34410A;
        internal Button ButtonBreak;
        internal GroupBox GroupBoxRTDSimulator;
        internal RadioButton RadioButtonRTDFluke525A;
        internal RadioButton RadioButtonRTDMeaTest;
        internal RadioButton RadioButtonRTDMartel;
        internal CheckBox CheckBoxConfig;
        internal Label Label9;
        internal TextBox TextBoxMeanSample;
    }
}
