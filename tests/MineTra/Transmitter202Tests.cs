/*
 * Exercises the C/R202 transmitter end to end through the same calls MainView makes, running on
 * top of StandIn202. Each test starts from Read(), which loads the C/R202 catalogue entry from the
 * configuration XML, builds the transmitter type that entry names, and polls the read and
 * read-more phases until each reports Done. Show() then builds the entry's form around that
 * transmitter, and Write() sends the form's values back. Other tests drive the 202 panel's
 * buttons, the monitor and file log, the printed protocol page and the project file. The panel,
 * Module202 and the settings are statics shared across tests, so each test sets the state it
 * checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using MineTra;
using MineTra.Services;
using MineTra.Transmitters;
using Tests.WelbeRel;
using Xunit;

namespace Tests.MineTra
{
    /// <summary>
    /// The C/R202 (Transmitter_202, Form_202, Module202 through the 202 panel) against the TT202 stand-in,
    /// along MainView's path: catalogue entry, transmitter, read and read-more polled until done, form.
    /// </summary>
    [Collection("Interface stand-in")]
    public class Transmitter202Tests : StandIn202
    {
        public Transmitter202Tests()
        {
            // Every expected text below is in Celsius, for example 373.15 K shown as "100". This
            // unit is a shared setting, so it is reset for each test instance rather than assumed.
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";
        }

        static Transmitter Entry()
        {
            // The catalogue is read from the Configurations/Transmitters folder beside the test
            // assembly, so those XML files must be copied to the output.
            string dir = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Transmitter202Tests).Assembly.CodeBase).LocalPath), "Configurations", "Transmitters");
            var serializer = new XmlSerializer(typeof(Transmitter));
            // Select is lazy, so files are deserialized only up to the first entry named C/R202.
            // Every file before that must still deserialize as a Transmitter, and First throws
            // when no entry has that name.
            return Directory.GetFiles(dir, "*.xml").Select(f => { using (var s = File.OpenRead(f)) return (Transmitter)serializer.Deserialize(s); })
                .First(t => t.Name == "C/R202");
        }

        /// <summary>MainView's CreateRead202TransmitterAsync and TryRead202FromTransmitterAsync.</summary>
        static Transmitter_202 Read()
        {
            var entry = Entry();
            Assert.True(entry.IsTransmitter202);
            // The transmitter name is set before the instance is created, in the same order
            // MainView uses.
            Module1.transmitterName = entry.Name;
            // The concrete class is looked up by the entry's Type string in the assembly that
            // holds FormTransmitter and is constructed with an empty string argument. A wrong Type
            // string makes GetType return null and CreateInstance throw.
            var t = (TransmitterBase)Activator.CreateInstance(typeof(FormTransmitter).Assembly.GetType(entry.Type), "");
            t.InitReadFromTransmitter();
            var s = CommunicationStatus.Wait;
            // Each phase is an init call followed by polling until the status leaves Wait. The
            // last status is kept so the assertion can tell Done from a failure.
            Pump(() => (s = t.TryReadFromTransmitter()) != CommunicationStatus.Wait);
            Assert.Equal(CommunicationStatus.Done, s);
            t.InitReadMoreFromTransmitter();
            s = CommunicationStatus.Wait;
            // Read-more only starts after the first read has ended in Done; the final cast assumes
            // the entry's Type is Transmitter_202.
            Pump(() => (s = t.TryReadMoreFromTransmitter()) != CommunicationStatus.Wait);
            Assert.Equal(CommunicationStatus.Done, s);
            return (Transmitter_202)t;
        }

        static Form_202 Show(TransmitterBase t)
        {
            // The form type comes from a freshly loaded entry's ControlType, and the form is built
            // with the transmitter as its only constructor argument.
            var form = (Form_202)Activator.CreateInstance(typeof(FormTransmitter).Assembly.GetType(Entry().ControlType), t);
            // A new form is only handed out once it reports its loaded values as valid. This gives
            // every test a clean baseline before it types anything.
            Assert.True(Pump(() => form.IsValidationOk));
            return form;
        }

        /// <summary>MainView's Write202TransmitterAsync: write, then wait until it is complete.</summary>
        static void Write(TransmitterBase t)
        {
            // Starting the write must report Done immediately; only the completion wait is polled.
            Assert.Equal(CommunicationStatus.Done, t.InitWriteToTransmitter());
            var s = CommunicationStatus.Wait;
            Pump(() => (s = t.TryWaitForWriteComplete()) != CommunicationStatus.Wait);
            Assert.Equal(CommunicationStatus.Done, s);
        }

        /// <summary>
        /// Reads a field by name through StandIn.Field, for members the test cannot reach directly,
        /// and casts it to the expected type.
        /// </summary>
        static T Get<T>(object owner, string field) => (T)StandIn.Field(owner, field);

        /// <summary>
        /// Acts as a user typing into a box and leaving it. The text is set, then the named
        /// Validating handler is invoked and, when given, the Leave handler.
        /// </summary>
        static void Enter(Form_202 form, string box, string text, string validating, string leave = null)
        {
            var textBox = Get<TextBox>(form, box);
            textBox.Text = text;
            var flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // Both public and non-public instance methods are searched. A misspelled handler name
            // makes GetMethod return null, and Invoke then throws.
            typeof(Form_202).GetMethod(validating, flags).Invoke(form, new object[] { textBox, new CancelEventArgs() });
            if (leave != null) typeof(Form_202).GetMethod(leave, flags).Invoke(form, new object[] { textBox, EventArgs.Empty });
        }

        // ---- read identity (02), configuration (04) and factory values (07), show them

        [Fact]
        public void IdentityConfigurationAndFactoryValuesAreReadAndShown()
        {
            var t = Read();
            Assert.Equal(273.15m, t.RangeLower);
            Assert.Equal(373.15m, t.RangeUpper);
            // These values come straight from the device: ranges in kelvin, filter level and
            // identity strings with their padding kept.
            Assert.Equal(Transmitter_202.ErrorIndication.UpScale, t.SensorBreak);   // 22 mA on a broken sensor
            Assert.Equal(7, t.FilterLevel);
            Assert.Equal("TT202      ", t.ProductId);
            Assert.Equal("1.00", t.SoftwareVer);
            using (var form = Show(t))
            {
                // The form converts the kelvin range to the Celsius setting from the constructor:
                // 273.15 K shows as "0" and 373.15 K as "100".
                Assert.Equal("0", form.TextBoxLowerRange.Text);
                Assert.Equal("100", form.TextBoxRangeUpper.Text);
                Assert.Equal("Factory 0.00", form.TextTag.Text.Trim());
                // The combo's index equals the filter level, so level 7 selects index 7.
                Assert.Equal(7, form.ComboFilterLevel.SelectedIndex);
                Assert.True(form.RadioUpScale.Checked);
                Assert.Equal("TT202      ", form.TextProductId.Text);
                Assert.Equal("0000000000000000", form.TextSerialNumber.Text);
            }
            var panel = Form202Control.Default;
            // The factory read goes through the shared panel, not the form. Exchange wraps the
            // button click and its result is asserted.
            Assert.True(Exchange(() => panel.ButtonReadFactory_Click(null, null)));
            // The panel shows the calibration station in hexadecimal: the text "99" corresponds to
            // the stored byte 0x99.
            Assert.Equal("99", panel.TextBox202CalibrationStation.Text);
            Assert.Equal(0x99, Module202.ReadDevice202Factory.CalibrationStation);
            Assert.Equal(1, Module202.Read202Device.FactoryCalibration);
            Assert.Equal("000005DC", panel.TextBox202ADCalibLow.Text);      // the AD counts at 0 and 400 ohm
            Assert.Equal("007A17DC", panel.TextBox202ADCalib400.Text);
        }

        // ---- a mistake in the form is shown and not written

        [Fact]
        public void AnOutOfRangeOrEmptyFieldIsMarkedAndNotTakenIntoTheTransmitter()
        {
            using (var form = Show(Read()))
            {
                // 900 °C is above the 850 °C limit, so validation has to flag the box.
                Enter(form, "TextBoxRangeUpper", "900", "TextRangeUpper_Validating", "TextRangeUpper_Leave");   // over 850 degC
                Assert.True(Pump(() => !form.IsValidationOk));
                Assert.Equal(Color.LightCoral, form.TextBoxRangeUpper.BackColor);
                // A rejected entry leaves the transmitter untouched. RangeUpper keeps its read
                // value and Tag stays null, so no form value has been copied in yet.
                Assert.Equal(373.15m, ((Transmitter_202)form.Transmitter).RangeUpper);
                Assert.Null(((Transmitter_202)form.Transmitter).Tag);           // nothing of the form goes out

                Enter(form, "TextBoxRangeUpper", "100", "TextRangeUpper_Validating", "TextRangeUpper_Leave");
                form.CheckBoxErrorCorrection.Checked = true;
                // The error-correction page is selected before its box is cleared, so that its
                // validation runs.
                form.TabControl.SelectedTab = Get<TabPage>(form, "TabErrorCorrection");   // Mono validates the shown page
                form.TextErrorLower.Text = "";
                // The wait passes only once the cleared correction box is marked and the corrected
                // range box is no longer marked. Validation state is tracked per box.
                Assert.True(Pump(() => form.TextErrorLower.BackColor == Color.LightCoral && form.TextBoxRangeUpper.BackColor != Color.LightCoral));
                Assert.False(form.IsValidationOk);
                form.TextErrorLower.Text = "0.5";
                // Any number in the correction box makes the whole form valid again.
                Assert.True(Pump(() => form.IsValidationOk));
            }
        }

        // ---- write the configuration (03) from the form, read it back

        [Fact]
        public void TheConfigurationWrittenFromTheFormIsReadBack()
        {
            using (var form = Show(Read()))
            {
                // Typing 150 °C has to come back from the device as 150 + 273.15 = 423.15 K.
                Enter(form, "TextBoxRangeUpper", "150", "TextRangeUpper_Validating", "TextRangeUpper_Leave");
                form.CheckBoxErrorCorrection.Checked = true;
                Enter(form, "TextErrorUpper", "0.5", "TextError_Validating", "TextError_Leave");
                form.TextTag.Text = "Boiler 3";
                form.TextUserSign.Text = "ABCD";
                form.RadioDownScale.Checked = true;
                form.ComboFilterLevel.SelectedIndex = 5;
                // The write starts only after the form reports all entries valid.
                Assert.True(Pump(() => form.IsValidationOk));
                Write(form.Transmitter);
            }
            // A fresh Read() checks what the device stored, independent of the form's objects.
            var again = Read();
            Assert.Equal(423.15m, again.RangeUpper);
            Assert.Equal(273.15m, again.RangeLower);
            Assert.True(again.ErrorCorrectionSwitch);
            Assert.Equal(0.5m, again.ErrorCorrectionUpper);
            // The tag comes back padded with spaces to 16 characters: "Boiler 3" is 8 characters
            // followed by 8 spaces.
            Assert.Equal("Boiler 3        ", again.Tag);
            Assert.Equal("ABCD", again.UserSign);
            Assert.Equal(Transmitter_202.ErrorIndication.DownScale, again.SensorBreak);
            Assert.Equal(5, again.FilterLevel);
            // The write stamps the configuration date as today's date in yyyyMMdd form.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), again.ConfigDate);
        }

        // ---- calibrate low, middle and high (05), store the calibration as factory values (06)

        [Fact]
        public void CalibrationPointsAreMeasuredStoredAndUsedForTheReadings()
        {
            var panel = Form202Control.Default;
            // The calibration is cleared first, so the values checked below can only come from the
            // three measurements.
            panel.ButtonClearCalibration_Click(null, null);
            // A sample count of 10 is entered so the assertion after the first point can show that
            // it is raised to the minimum of 200.
            panel.TextBoxCalibrationSamples.Text = "10";
            // SetInput sets the resistance in ohm at the input before each calibration point is
            // measured.
            SetInput(0);
            Assert.True(Exchange(() => panel.ButtonWrite0R_Click(null, null)));
            Assert.Equal("200", panel.TextBoxCalibrationSamples.Text);              // at least 200 samples
            SetInput(200);
            Assert.True(Exchange(() => panel.ButtonWrite200R_Click(null, null)));
            SetInput(400.02);                                                        // a calibrator 0.02 ohm high
            Assert.True(Exchange(() => panel.ButtonWrite400R_Click(null, null)));
            // The stored texts for the three points are checked together as one array.
            Assert.Equal(new[] { "1500", "4001500", "8001900" }, new[] { panel.TextBoxR0.Text, panel.TextBoxR200.Text, panel.TextBoxR400.Text });

            // Saving as factory, clearing, reading the factory values back and copying them must
            // reproduce the same three texts. This shows that the factory store round-trips.
            Assert.True(Exchange(() => panel.ButtonSaveFactory_Click(null, null)));
            panel.ButtonClearCalibration_Click(null, null);
            Assert.True(Exchange(() => panel.ButtonReadFactory_Click(null, null)));
            panel.ButtonCopyFactory_Click(null, null);
            Assert.Equal(new[] { "1500", "4001500", "8001900" }, new[] { panel.TextBoxR0.Text, panel.TextBoxR200.Text, panel.TextBoxR400.Text });

            // With the stored calibration in use, the 0.02 ohm calibrator error is corrected out
            // and the live reading shows 400.000.
            SetInput(400.02);                                                        // reads as 400 ohm now
            panel.TextBoxOhm.Text = "";
            panel.ButtonStartLog_Click(null, null);
            // The box is blanked before logging starts, so a non-empty text means a new reading
            // has arrived.
            Assert.True(Pump(() => panel.TextBoxOhm.Text != ""));
            Assert.Equal("400.000", panel.TextBoxOhm.Text);
        }

        // ---- monitor (09) in the form and save the samples to a file

        [Fact]
        public void TheMonitorShowsTheReadingsAndSavesThemToTheSamplesFile()
        {
            string file = TempFile(".csv");
            using (var form = Show(Read()))
            {
                StandIn.Call(form, "buttonStartMonitor_Click", null, EventArgs.Empty);
                var temperature = Get<TextBox>(form, "textBoxMonitor202Temperature");
                // The monitor shows the device's 373.15 K in Celsius as "100.00". The loop current
                // is 20.000 mA, the top of the 0..100 span.
                Assert.True(Pump(() => temperature.Text == "100.00"));
                Assert.Equal("20.000", Get<TextBox>(form, "textBoxMonitor202CurrentLoop").Text);
                Assert.Equal("Sensor Ok", Get<TextBox>(form, "textBoxMonitorSensorStatus").Text);

                // Entering a sampling time of 0.2 s should set the log timer to 200 ms, as checked
                // after the save.
                Get<TextBox>(form, "textBoxSampling").Text = "0.2";
                var dialog = Get<SaveFileDialog>(form, "SaveFileDialog");
                // Saving opens a modal file dialog. Answer fills in the file name and confirms it,
                // so the click returns.
                using (Answer(() => Choose(dialog, file)))
                    StandIn.Call(form, "buttonSave202Samples_Click", null, EventArgs.Empty);
                Assert.Equal(200, Get<Timer>(form, "TimerLogToFile").Interval);
                // LineText becomes non-null once the form has written a line, so the file holds
                // data before the monitor stops.
                Assert.True(Pump(() => StandIn.Field(form, "LineText") != null));   // a line is written
                StandIn.Call(form, "buttonStopMonitor_Click", null, EventArgs.Empty);
                // Stopping the monitor raises the shared Stop202Log flag.
                Assert.True(Module202.Stop202Log);
            }
            var lines = File.ReadAllLines(file);
            // The file starts with an identity line holding the padded product id and serial
            // number. The third line is the column header, and the last line is a sample with
            // units; the second line is not checked.
            Assert.Equal("Id: TT202      ;VO number: 0000000000;SN:0000000000000000;Operational hour: 0;Hardware Version: 01;Firmware Version: 1.00 ", lines[0]);
            Assert.Equal("Date;Time;Temperature;;CurrentLoop;;Sensor status", lines[2]);
            Assert.True(lines.Length >= 4);
            Assert.EndsWith(";100.00;Celsius;20.000;mA;Sensor Ok", lines.Last());
        }

        // ---- simulate the loop current (08) and stop the simulation (00)

        [Fact]
        public void ASimulatedCurrentIsWhatTheModuleOutputsUntilTheSimulationStops()
        {
            var panel = Form202Control.Default;
            using (var form = Show(Read()))
            {
                // The simulated current is entered in mA and goes through the box's validating
                // handler like typed input.
                Enter(form, "textBoxSimulationCurrent", "12.5", "textBoxSimulationCurrent_Validating");
                StandIn.Call(form, "buttonStartSimulation_Click", null, EventArgs.Empty);
                // The exchange is over once the panel's communication timer turns off. The panel
                // then shows the output in thousandths of a mA: 12.5 shows as "12500".
                Assert.True(Pump(() => !panel.TimerCommunication.Enabled));
                Assert.Equal("12500", panel.TextBoxOutputCurrent.Text);
                // The current is measured as well, so this checks what the module really outputs
                // and not only what was sent.
                Assert.Equal("12.500", LoopCurrent());

                StandIn.Call(form, "buttonStopSimulation_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => !panel.TimerCommunication.Enabled));
                // After the simulation stops, the output follows the temperature again: 100 °C is
                // the top of the span, so 20.000 mA.
                Assert.Equal("20.000", LoopCurrent());                               // 100 degC on a 0..100 span
            }
        }

        /// <summary>
        /// Takes one logged loop-current reading from the shared panel. The box is blanked, logging
        /// is started, and the text is waited for before logging stops.
        /// </summary>
        static string LoopCurrent()
        {
            var panel = Form202Control.Default;
            panel.TextBoxmA.Text = "";
            panel.ButtonStartLog_Click(null, null);
            Pump(() => panel.TextBoxmA.Text != "");
            panel.ButtonStopLog_Click(null, null);
            // The wait for both timers to go off lets the next exchange start on an idle panel.
            // Pump is not asserted here, so a timeout returns whatever text is present, possibly
            // empty.
            Pump(() => !panel.TimerLog.Enabled && !panel.TimerCommunication.Enabled);
            return panel.TextBoxmA.Text;
        }

        // ---- print the protocol page, save and open the project file

        [Fact]
        public void ProtocolPageIsPrintedWithTheTransmitterValues()
        {
            // Points the service locator at SimpleIoc and registers IBrandService only when it is
            // missing, so tests that share the container in any order do not register it twice.
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IBrandService, BrandService>();
            var t = Read();
            // A transmitter with an empty tag puts no ink in the tag's box. The next check
            // therefore shows that any ink there comes from the read tag.
            Assert.False(Inked(new Transmitter_202("C/R202") { Tag = "" }, new Rectangle(450, 218, 150, 10)));
            Assert.True(Inked(t, new Rectangle(450, 218, 150, 10)));                  // the tag's line
            // The page geometry used by Inked is 850×1100 with a 650×900 margin at (100,100), so
            // these boxes are in page pixels.
            Assert.True(Inked(t, new Rectangle(100, 560, 100, 280)));                 // the input column
        }

        [Fact]
        public void ProtocolShowsTheCorrectionsInTheUsersUnit()
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IBrandService, BrandService>();
            // The unit is a shared setting, so the old value is saved here and restored in
            // finally, even if an assertion fails.
            string unit = global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit;
            global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°F";
            try
            {
                // Corrections are held as kelvin differences, and their conversion to Fahrenheit
                // scales by 1.8 without any offset.
                var t = new Transmitter_202("C/R202") { RangeLower = 273.15m, RangeUpper = 373.15m, ErrorCorrectionLower = 0.5m, ErrorCorrectionUpper = -1m, Tag = "" };
                var bold = new Font(new Font("Arial", 10), FontStyle.Bold);
                // Each leading newline moves the expected text down one line of the bold font,
                // which picks the protocol row. For example, 0.5 K × 1.8 = 0.90 °F three lines
                // below the point.
                Assert.True(Shows(t, bold, new PointF(450, 200), "\n\n\n0.90 °F"));          // 0.5 K
                // -1 K × 1.8 gives -1.80 °F, drawn five lines below the same point.
                Assert.True(Shows(t, bold, new PointF(450, 200), "\n\n\n\n\n-1.80 °F"));    // -1 K
            }
            finally
            {
                global::MineTra.Properties.Settings.Default.CurrentTemperatureUnit = unit;
            }
        }

        [Fact]
        public void Oem202ProtocolShowsTheUpperRangeFromTheFormAsFromTheDevice()
        {
            // The span and the ranges are both in thousandths of a kelvin: 373150 stands for
            // 373.15 K.
            var fromDevice = new Transmitter_1601("OEM 202");        // as its read leaves it: the ranges in thousandths
            fromDevice.My330.SpanLo = fromDevice.RangeLower = 273150;
            fromDevice.My330.SpanHi = fromDevice.RangeUpper = 373150;
            var fromForm = new Transmitter_1601("OEM 202");          // as Form_1601 gives it to print: the ranges in kelvin
            fromForm.My330.SpanLo = 273150;
            fromForm.My330.SpanHi = 373150;
            // The form's copy keeps the same thousandths span but whole kelvin ranges. The printed
            // upper range must still read 100 °C, the same as the device's copy.
            fromForm.RangeLower = 273;
            fromForm.RangeUpper = 373;
            var bold = new Font(new Font("Arial", 10), FontStyle.Bold);
            Assert.True(Shows(fromDevice, bold, new PointF(500, 150), "\n\n\n\n\n\n100 °C"));
            Assert.True(Shows(fromForm, bold, new PointF(500, 150), "\n\n\n\n\n\n100 °C"));
        }

        [Fact]
        public void Oem202FormShowsAResistanceInputInOhm()
        {
            CommonServiceLocator.ServiceLocator.SetLocatorProvider(() => GalaSoft.MvvmLight.Ioc.SimpleIoc.Default);
            if (!GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.IsRegistered<IBrandService>())
                GalaSoft.MvvmLight.Ioc.SimpleIoc.Default.Register<IBrandService, BrandService>();
            var t = new Transmitter_1601("OEM 202");
            // Sensor type 3 with a matching sensor object makes the form show the span in ohm. A
            // span of 0..400000 in thousandths shows as 0 and 400.
            t.My330.SensorType = 3;                                   // resistance, 3 wire, 0..400 ohm
            t.My330.MyCompleteSensor = new global::MineTra._330.Sensor(3);
            t.My330.SpanLo = 0;
            t.My330.SpanHi = 400000;
            using (var form = new Form_1601(t))
            {
                Assert.Equal("0", form.TextBoxLowerRange.Text);
                Assert.Equal("400", form.TextBoxRangeUpper.Text);
                Assert.Equal("Ohm", form.LabelRangeLowerUnit.Text);
            }
        }

        // ---- sensor or system correction in the form, the file log when the form closes

        [Fact]
        public void SystemCorrectionWithTextInAMeasuredBoxIsNotACrash()
        {
            using (var form = Show(Read()))
            {
                // Turns on system correction and puts non-numeric text into a measured box. The
                // only check is that Calculate throws nothing.
                form.CheckBoxErrorCorrection.Checked = true;
                form.RadioButtonSystemErrorCorrection.Checked = true;
                form.textBoxMeasuredValueUpper.Text = "abc";
                Assert.Null(Record.Exception(() => form.ButtonCalculate_Click(null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void BackToSensorCorrectionTheDeviceCorrectionsAreWritten()
        {
            using (var form = Show(Read()))
            {
                form.CheckBoxErrorCorrection.Checked = true;
                form.RadioButtonSystemErrorCorrection.Checked = true;
                // In system mode, 1 °C measured at the 0 °C reference gives a lower error of 1.
                form.textBoxMeasuredValueLower.Text = "1";      // 1 degC measured at the 0 degC reference
                form.ButtonCalculate_Click(null, EventArgs.Empty);
                Assert.Equal("1", form.TextErrorLower.Text);
                // Switching back to sensor correction shows the device's own correction again, 0.
                // The transmitter's value also stays 0, so the system-mode result is not carried
                // over.
                form.RadioButtonSensorErrorCorrection.Checked = true;
                Assert.Equal("0", form.TextErrorLower.Text);                      // the device's correction is shown
                Assert.Equal(0m, ((Transmitter_202)form.Transmitter).ErrorCorrectionLower);
            }
        }

        [Fact]
        public void ClosingTheFormDuringAFileLogKeepsTheLoggedLines()
        {
            string file = TempFile(".csv");
            // No using block here: the form is disposed explicitly while its file log is still
            // running, which is the case this test checks.
            var form = Show(Read());
            StandIn.Call(form, "buttonStartMonitor_Click", null, EventArgs.Empty);
            Assert.True(Pump(() => Get<TextBox>(form, "textBoxMonitor202Temperature").Text == "100.00"));
            Get<TextBox>(form, "textBoxSampling").Text = "0.2";
            var dialog = Get<SaveFileDialog>(form, "SaveFileDialog");
            using (Answer(() => Choose(dialog, file)))
                StandIn.Call(form, "buttonSave202Samples_Click", null, EventArgs.Empty);
            Assert.True(Pump(() => StandIn.Field(form, "LineText") != null));
            form.Dispose();                                                       // closed with the log still on
            // The last line is read after disposal, so the lines logged so far must stay in the
            // file when the form goes away with the log running.
            Assert.EndsWith(";100.00;Celsius;20.000;mA;Sensor Ok", File.ReadAllLines(file).Last());
        }

        [Fact]
        public void ProjectFileKeepsTheTransmitterAndItsJson()
        {
            string file = TempFile(".mtr");
            var t = Read();
            using (var form = Show(t))
            using (var stream = new FileStream(file, FileMode.Create))
            {
                // The project file is laid out as a version object, then the transmitter, both
                // through BinaryFormatter, and then the JSON written by ExportJson into the same
                // stream.
                form.Name = "C/R202";
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, new Version(3, 0));
                formatter.Serialize(stream, form.Transmitter);
                global::MineTra.Utilities.ExportJson.SaveTransmitterJson(stream, form);
            }
            using (var stream = File.OpenRead(file))
            {
                var formatter = new BinaryFormatter();
                // Reading follows the same order: version, transmitter, then the remaining bytes
                // as UTF-8 text.
                Assert.Equal(3, ((Version)formatter.Deserialize(stream)).Major);
                var back = (Transmitter_202)formatter.Deserialize(stream);
                Assert.Equal("C/R202", back.Name);
                Assert.Equal(t.RangeUpper, back.RangeUpper);
                Assert.Equal(t.Tag, back.Tag);
                Assert.Equal(t.SerialNumber, back.SerialNumber);
                var rest = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                // The JSON part is expected to start after seven U+001E characters and a newline,
                // followed by the opening brace.
                Assert.StartsWith("\u001e\u001e\u001e\u001e\u001e\u001e\u001e\n{", rest);
                Assert.Contains("\"TransmitterTypeId\":\"C/R202\"", rest);
                Assert.Contains("\"RangeUpper\":\"373.15\"", rest);
                // Values in the JSON are strings, and the tag keeps its padding to 16 characters.
                Assert.Contains("\"Tag\":\"Factory 0.00    \"", rest);
                // Building a form from the deserialized transmitter has to show the serial number
                // that was read originally.
                using (var shown = Show(back))                                       // as MainView's OpenProject shows it
                    Assert.Equal(t.SerialNumber, shown.TextSerialNumber.Text);
            }
        }

        // ---- helpers for the dialogs and the printed page

        /// <summary>Answers the modal dialogs the program opens with OK, after before().</summary>
        static IDisposable Answer(Action before)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // dialog runs its own message loop. Disposing the returned timer stops it.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to an array first, because setting DialogResult closes
                // the dialog and changes the collection being enumerated.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    before();
                    // Setting DialogResult to OK ends the modal loop as if the user had confirmed.
                    form.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Types the file name into Mono's file dialog and presses its Save button.</summary>
        static void Choose(FileDialog dialog, string file)
        {
            // Mono's FileDialog keeps its name box and its Save button in private fields, so they
            // are reached through reflection. A missing field makes GetField return null and this
            // line throw.
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = file;
            ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
        }

        /// <summary>
        /// Whether the protocol page shows the last line of text as drawing text at the point with the
        /// font would (the rows of that line, from the point to the right edge).
        /// </summary>
        static bool Shows(TransmitterBase t, Font font, PointF at, string text)
        {
            // Two white 850×1100 sheets are prepared: one holding the real protocol page, and one
            // holding only the expected text drawn at the point.
            using (var page = new Bitmap(850, 1100))
            using (var expected = new Bitmap(850, 1100))
            {
                using (var g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    StandIn.Call(t, "OnPrintProtocolPage", null, new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
                }
                using (var g = Graphics.FromImage(expected))
                {
                    g.Clear(Color.White);
                    g.DrawString(text, font, Brushes.Black, at);
                }
                // The rows to compare are those in which the expected sheet has a dark pixel (red
                // below 128) between at.X and the right edge. Rows with no expected ink are
                // ignored, as is everything left of at.X.
                var rows = Enumerable.Range(0, 1100).Where(y => Enumerable.Range((int)at.X, 850 - (int)at.X).Any(x => expected.GetPixel(x, y).R < 128)).ToList();
                // In those rows, every pixel from at.X to the edge must match exactly,
                // anti-aliasing included. Any other ink on those rows makes the check fail, and
                // text that draws nothing counts as not shown.
                return rows.Count > 0 && rows.All(y => Enumerable.Range((int)at.X, 850 - (int)at.X).All(x => page.GetPixel(x, y) == expected.GetPixel(x, y)));
            }
        }

        /// <summary>Draws the protocol page on a blank sheet and tells whether it put ink in the box.</summary>
        static bool Inked(TransmitterBase t, Rectangle box)
        {
            // Draws the page on a white sheet and scans the box column by column. The first pixel
            // with a red value below 128 counts as ink and ends the scan.
            using (var sheet = new Bitmap(850, 1100))
            using (var g = Graphics.FromImage(sheet))
            {
                g.Clear(Color.White);
                StandIn.Call(t, "OnPrintProtocolPage", null, new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null));
                for (int x = box.Left; x < box.Right; x++)
                    for (int y = box.Top; y < box.Bottom; y++)
                        if (sheet.GetPixel(x, y).R < 128) return true;
                return false;
            }
        }
    }
}
