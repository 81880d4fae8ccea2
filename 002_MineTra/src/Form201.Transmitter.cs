/*
 * Binds a Transmitter201 configuration to this form's controls and back again. Setting Transmitter
 * copies ranges, sensor, sensor-break direction, error corrections and device text into private
 * kelvin fields and controls, then UpdateTemperatureValues renders them in the unit taken from
 * application settings. Getting Transmitter builds a fresh Transmitter201 from those fields and
 * controls, and throws unless IsValidationOk is set. The range and correction text boxes use Leave
 * handlers to store rounded kelvin values and Validating handlers to check them, reporting
 * problems through SetError and ClearError. Values stay in kelvin throughout, so changing the unit
 * only redraws text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace MineTra
{
    public partial class Form201 : FormTransmitter
    {
        /// <summary>
        /// Delegates to the main constructor with a new Transmitter201 built from an empty string.
        /// </summary>
        public Form201() : this(new Transmitter201(String.Empty)) { }

        public Form201(Transmitter201 transmitter)
        {
            InitializeComponent();

            // The three sensors differ only in alpha, and their order must match the
            // alpha-to-index mapping in the Transmitter setter: 0.00385 is index 0, 0.003902 is 1,
            // 0.003916 is 2.
            ComboSensor.Items.Clear();
            ComboSensor.Items.Add(new RTDStandard("Pt", 100, 0.00385M));
            ComboSensor.Items.Add(new RTDStandard("Pt", 100, 0.003902M));
            ComboSensor.Items.Add(new RTDStandard("Pt", 100, 0.003916M));

            ComboLowerRange.Items.Clear();
            // Placeholder items make indices 0 to 4 valid before UpdateTemperatureValues replaces
            // them with unit-specific labels; RangeLower reads only the index, never the item.
            ComboLowerRange.Items.AddRange(new object[] { 0, 1, 2, 3, 4 });

            // The setter fills every control and calls UpdateTemperatureValues, so it must run
            // after both combo boxes are populated; it throws if the transmitter's lower range or
            // alpha is not one of the listed values.
            Transmitter = transmitter;
            this.label1TransmitterName.Text = Module1.transmitterName;
        }

        /// <summary>
        /// Lower range in kelvin, stored only as the position in ComboLowerRange: indices 0 to 4
        /// map to 323, 298, 273, 248 and 223 K, 25 K apart. With no selection (index -1) the getter
        /// gives 0, and the setter accepts only these five values.
        /// </summary>
        private int RangeLower
        {
            get
            {
                switch (ComboLowerRange.SelectedIndex)
                {
                    case 0:
                        return 323;
                    case 1:
                        return 298;
                    case 2:
                        return 273;
                    case 3:
                        return 248;
                    case 4:
                        return 223;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 323:
                        ComboLowerRange.SelectedIndex = 0;
                        break;
                    case 298:
                        ComboLowerRange.SelectedIndex = 1;
                        break;
                    case 273:
                        ComboLowerRange.SelectedIndex = 2;
                        break;
                    case 248:
                        ComboLowerRange.SelectedIndex = 3;
                        break;
                    case 223:
                        ComboLowerRange.SelectedIndex = 4;
                        break;
                    default:
                        throw new Exception("Invalid lower range value.");
                }
            }
        }

        public override TransmitterBase Transmitter
        {
            get
            {
                if (!IsValidationOk)
                {
                    throw new Exception("Configuration is not valid.");
                }
                else
                {
                    // Each get returns a new object built from the current fields and controls,
                    // not the instance passed to the setter.
                    var t = new Transmitter201(String.Empty);
                    // The casts truncate to int; the handlers that write these fields round to
                    // whole kelvin first.
                    t.RangeLowerNew = (int)rangeLowerNew;
                    t.RangeLower = RangeLower;
                    t.RangeUpper = (int)rangeUpper;

                    t.Sensor = (RTDSensor)ComboSensor.SelectedItem;

                    // Any state other than DownScale being checked yields UpScale, including
                    // neither radio button checked.
                    if (RadioDownScale.Checked)
                    {
                        t.SensorBreak = Transmitter201.ErrorIndication.DownScale;
                    }
                    else
                    {
                        t.SensorBreak = Transmitter201.ErrorIndication.UpScale;
                    }

                    t.ErrorCorrectionLower = errorCorrectionLower;
                    t.ErrorCorrectionUpper = errorCorrectionUpper;

                    t.Tag = TextTag.Text;
                    t.FactoryId = TextFactoryId.Text;
                    t.ProductId = TextProductId.Text;
                    t.SoftwareVer = TextSoftwareVer.Text;
                    t.PCNumber = TextPCNumber.Text;
                    t.CalibrationNumber = TextCalibrationNumber.Text;
                    t.CalibrationDate = TextCalibrationDate.Text;
                    return t;
                }
            }
            set
            {
                // The cast throws if the value is some other TransmitterBase type.
                var t = (Transmitter201)value;
                rangeLowerNew = t.RangeLowerNew;
                // Goes through RangeLower's setter, so a value other than the five listed throws
                // before the later fields are copied.
                RangeLower = t.RangeLower;
                rangeUpper = t.RangeUpper;

                // Alpha is matched by exact decimal value; any other alpha throws here, after the
                // range fields above have already been updated.
                if (t.Sensor.Alpha == 0.00385M)
                {
                    ComboSensor.SelectedIndex = 0;
                }
                else if (t.Sensor.Alpha == 0.003902M)
                {
                    ComboSensor.SelectedIndex = 1;
                }
                else if (t.Sensor.Alpha == 0.003916M)
                {
                    ComboSensor.SelectedIndex = 2;
                }
                else
                {
                    throw new Exception("Invalid alpha.");
                }

                if (t.SensorBreak == Transmitter201.ErrorIndication.DownScale)
                {
                    RadioDownScale.Checked = true;
                }
                else
                {
                    RadioUpScale.Checked = true;
                }

                errorCorrectionLower = t.ErrorCorrectionLower;
                errorCorrectionUpper = t.ErrorCorrectionUpper;

                TextTag.Text = t.Tag;
                TextFactoryId.Text = t.FactoryId;
                TextProductId.Text = t.ProductId;
                TextSoftwareVer.Text = t.SoftwareVer;
                TextPCNumber.Text = t.PCNumber;
                TextCalibrationNumber.Text = t.CalibrationNumber;
                TextCalibrationDate.Text = t.CalibrationDate;

                // The window title is the transmitter name, with " - " and the file name appended
                // when FileName is not empty.
                Text = t.Name;
                if (!string.IsNullOrEmpty(FileName))
                {
                    Text += " - " + FileName;
                }

                // Rebuilds every displayed number from the fields just set.
                UpdateTemperatureValues();
            }
        }

        /// <summary>
        /// Redraws all unit-dependent text from the kelvin fields, using the unit stored in
        /// application settings.
        /// </summary>
        protected override void UpdateTemperatureValues()
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);

            // The list is rebuilt for the new unit, so the selected index is saved and restored;
            // items keep the same order in every unit (index 2 is 0 °C, 273 K or 32 °F), which
            // keeps RangeLower unchanged across a unit switch.
            var i = ComboLowerRange.SelectedIndex;
            ComboLowerRange.Items.Clear();
            if (unit == TemperatureUnit.C)
            {
                ComboLowerRange.Items.AddRange(new object[] { 50, 25, 0, -25, -50 });
            }
            else if (unit == TemperatureUnit.K)
            {
                ComboLowerRange.Items.AddRange(new object[] { 323, 298, 273, 248, 223 });
            }
            else if (unit == TemperatureUnit.F)
            {
                ComboLowerRange.Items.AddRange(new object[] { 122, 77, 32, -13, -58 });
            }
            ComboLowerRange.SelectedIndex = i;

            // Ranges are shown rounded to whole degrees, and corrections to two decimals;
            // corrections are converted as temperature differences, so no offset applies.
            TextBoxLowerRange.Text = Convert.ToString(Decimal.Round(new AbsoluteTemperature(rangeLowerNew, TemperatureUnit.K)[unit]));
            TextRangeUpper.Text = Convert.ToString(Decimal.Round(new AbsoluteTemperature(rangeUpper, TemperatureUnit.K)[unit]));
            TextErrorLower.Text = Convert.ToString(Decimal.Round(new DifferenceTemperature((double)errorCorrectionLower, TemperatureUnit.K)[unit], 2));
            TextErrorUpper.Text = Convert.ToString(Decimal.Round(new DifferenceTemperature((double)errorCorrectionUpper, TemperatureUnit.K)[unit], 2));
            LabelRangeLowerUnit.Text = unit.ToString();
            LabelRangeUpperUnit.Text = unit.ToString();
            LabelErrorLowerUnit.Text = unit.ToString();
            LabelErrorUpperUnit.Text = unit.ToString();

            // The sensor-limit label is built from fixed values of 850 °C and 20 °C, not from the
            // configuration; the unit is passed as the first argument of String.Format so the
            // temperatures are formatted in it.
            var limitTemperature = new AbsoluteTemperature(850, TemperatureUnit.C);
            var limitError = new DifferenceTemperature(20, TemperatureUnit.C);
            LabelSensorLimit.Text = String.Format(unit, MineTra.My.Resources.Resources.UpperSensorLimitIs, limitTemperature, limitError);
            UpdateErrorLimitLabel();
        }

        /// <summary>
        /// Re-rendering is enough here because the stored values do not depend on the displayed
        /// unit.
        /// </summary>
        public override void ApplyDynamicResources()
        {
            UpdateTemperatureValues();
        }

        /// <summary>
        /// The maximum error correction is 1% of the span from the combo's lower range to
        /// rangeUpper, as a kelvin difference. Example: rangeUpper 423 K with index 2 (273 K) gives
        /// 0.01 × 150 = 1.5 K.
        /// </summary>
        private void UpdateErrorLimitLabel()
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            var maxValue = new DifferenceTemperature(0.01 * (double)(rangeUpper - (decimal)RangeLower), TemperatureUnit.K);
            LabelErrorLimit.Text = String.Format(unit, MineTra.My.Resources.Resources.MaxErrorCorrectionIs, maxValue);
        }

        /// <summary>
        /// Converts the typed value from the current unit to whole kelvin, then checks it against
        /// the 1123 K ceiling, the combo's lower range and a minimum span of 20 K. Only on success
        /// is rangeUpper set and the error-limit label refreshed. e.Cancel is not set, so focus can
        /// still leave the box; the problem is reported through SetError.
        /// </summary>
        public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal decimalTest = default(decimal);
            if (!Decimal.TryParse(TextRangeUpper.Text, out decimalTest))
            {
                SetError(TextRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
            }
            else
            {
                // Example: with the lower range at index 2 (273 K), an input converting to 290 K
                // fails the span check (17 < 20), while 300 K passes.
                decimalTest = Decimal.Round(new AbsoluteTemperature(decimalTest, unit)[TemperatureUnit.K]);
                // 1123 K is 850 plus the 273 offset seen between the °C and K combo lists,
                // matching the limit shown in LabelSensorLimit.
                if (decimalTest > 1123)
                {
                    SetError(TextRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
                }
                else if (decimalTest < RangeLower)
                {
                    SetError(TextRangeUpper, MineTra.My.Resources.Resources.LowerExceedsUpper);
                }
                else if (decimalTest - RangeLower < 20)
                {
                    SetError(TextRangeUpper, MineTra.My.Resources.Resources.SpanTooNarrow);
                }
                else
                {
                    rangeUpper = decimalTest;
                    UpdateErrorLimitLabel();
                    ClearError(TextRangeUpper);
                }
            }
        }

        /// <summary>
        /// In WinForms, Leave fires before Validating, so this handler stores the rounded kelvin
        /// value whenever the text parses, before any check. It then rewrites the box as whole
        /// degrees in the current unit.
        /// </summary>
        public void TextRangeUpper_Leave(object sender, EventArgs e)
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal decimalTest = default(decimal);
            if (Decimal.TryParse(TextRangeUpper.Text, out decimalTest))
            {
                decimalTest = Decimal.Round(new AbsoluteTemperature(decimalTest, unit)[TemperatureUnit.K]);
                rangeUpper = decimalTest;
                TextRangeUpper.Text = Convert.ToString(Decimal.Round(new AbsoluteTemperature(decimalTest, TemperatureUnit.K)[unit]));
            }
        }

        /// <summary>
        /// Applies the same pattern to the free-typed lower range, which is accepted only from 223
        /// to 323 K and at least 20 K below rangeUpper. The error-limit label it refreshes is
        /// computed from the combo's RangeLower, not from rangeLowerNew.
        /// </summary>
        public void TextRangeLowerNew_Validating(object sender, CancelEventArgs e)
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal decimalTest = default(decimal);
            if (!Decimal.TryParse(TextBoxLowerRange.Text, out decimalTest))
            {
                SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
            }
            else
            {
                decimalTest = Decimal.Round(new AbsoluteTemperature(decimalTest, unit)[TemperatureUnit.K]);
                if (decimalTest > 323)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
                }
                else if (decimalTest < 223)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.LowerExceedsUpper);
                }
                else if (rangeUpper - decimalTest < 20)
                {
                    SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.SpanTooNarrow);

                }
                else
                {
                    rangeLowerNew = decimalTest;
                    UpdateErrorLimitLabel();
                    ClearError(TextBoxLowerRange);
                }
            }
        }

        /// <summary>
        /// Runs before TextRangeLowerNew_Validating; it stores whole kelvin and rewrites the box in
        /// the current unit.
        /// </summary>
        public void TextRangeLowerNew_Leave(object sender, EventArgs e)
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            decimal decimalTest = default(decimal);
            if (Decimal.TryParse(TextBoxLowerRange.Text, out decimalTest))
            {
                decimalTest = Decimal.Round(new AbsoluteTemperature(decimalTest, unit)[TemperatureUnit.K]);
                rangeLowerNew = decimalTest;
                TextBoxLowerRange.Text = Convert.ToString(Decimal.Round(new AbsoluteTemperature(decimalTest, TemperatureUnit.K)[unit]));
            }
        }

        /// <summary>
        /// Shared by both correction boxes: the value is converted as a temperature difference,
        /// rounded to 0.01 K, and its magnitude must not exceed 1% of the span, the same bound
        /// shown by UpdateErrorLimitLabel. Example: a 150 K span allows -1.5 to 1.5 K. This handler
        /// stores nothing; TextError_Leave sets the fields.
        /// </summary>
        public void TextError_Validating(object sender, CancelEventArgs e)
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            var textBox = (TextBox)sender;

            decimal decimalTest = default(decimal);
            if (!Decimal.TryParse(textBox.Text, out decimalTest))
            {
                SetError((Control)sender, MineTra.My.Resources.Resources.MustBeNumeric);
            }
            else
            {
                decimalTest = Decimal.Round(new DifferenceTemperature((double)decimalTest, unit)[TemperatureUnit.K], 2);
                if ((double)Math.Abs(decimalTest) > 0.01 * (double)(rangeUpper - RangeLower))
                {
                    SetError((Control)sender, MineTra.My.Resources.Resources.OutsideRange);
                }
                else
                {
                    ClearError((Control)sender);
                }
            }
        }

        /// <summary>
        /// Normalizes the text to two decimals in the current unit and stores the kelvin value in
        /// the field matching the sender; any sender other than TextErrorLower goes to
        /// errorCorrectionUpper.
        /// </summary>
        public void TextError_Leave(object sender, EventArgs e)
        {
            var unit = new TemperatureUnit(MineTra.Properties.Settings.Default.CurrentTemperatureUnit);
            var textBox = (TextBox)sender;

            decimal decimalTest = default(decimal);
            if (Decimal.TryParse(textBox.Text, out decimalTest))
            {
                decimalTest = Decimal.Round(new DifferenceTemperature((double)decimalTest, unit)[TemperatureUnit.K], 2);
                textBox.Text = Convert.ToString(Decimal.Round(new DifferenceTemperature((double)decimalTest, TemperatureUnit.K)[unit], 2));
                if (sender.Equals(TextErrorLower))
                {
                    errorCorrectionLower = decimalTest;
                }
                else
                {
                    errorCorrectionUpper = decimalTest;
                }
            }
        }

        /// <summary>
        /// Runs on the first show, after the constructor's Transmitter assignment has set Text. For
        /// one brand name from the registered IBrandService it replaces the title with a fixed
        /// string; a later Transmitter assignment sets the title again.
        /// </summary>
        public void Form201_Load(object sender, EventArgs e)
        {
            // Change the form name for a specific branding
            if (CommonServiceLocator.ServiceLocator.Current.GetInstance<MineTra.Services.IBrandService>().BrandName == "Jaldeto")
            {
                Text = "TT 20";
            }

            // The free-typed lower range box is hidden, leaving ComboLowerRange as the visible
            // lower-range input; rangeLowerNew still reaches the transmitter from its stored
            // value.
            TextBoxLowerRange.Visible = false;
            TextBoxLowerRange.Visible = false;
        }

        /// <summary>
        /// On Ctrl+V or Shift+Insert, scans the clipboard text and sets SuppressKeyPress as soon as
        /// one character has a code below 32 or above 127. A paste of clean text passes through
        /// untouched.
        /// </summary>
        public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.V & e.Control) | (e.KeyCode == Keys.Insert & e.Shift))
            {
                if (Clipboard.ContainsText())
                {
                    string text = Clipboard.GetText();
                    for (int i = 0; i <= text.Length - 1; i++)
                    {
                        char @char = text[i];
                        if (Strings.AscW(@char) < 32 | Strings.AscW(@char) > 127)
                        {
                            e.SuppressKeyPress = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only typed characters with codes 32 to 126, plus backspace (8); any other
        /// character, such as a typed Enter or Tab, is dropped by setting e.Handled.
        /// </summary>
        public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.AscW(e.KeyChar) > 126 | Strings.AscW(e.KeyChar) < 32)
            {
                if (Strings.AscW(e.KeyChar) != 8)
                {
                    e.Handled = true;
                }
            }
        }

        public void TabPageConfiguration_Click(object sender, EventArgs e)
        {

        }

        private void TabPageDeviceInformation_Click(object sender, EventArgs e)
        {

        }
    }
}
