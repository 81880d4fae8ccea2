/*
 * Provides the editing form for the 202 temperature transmitter, covering measuring range, sensor
 * break and short indication, error correction, identity fields, live monitoring, CSV logging and
 * current-loop simulation. The Transmitter property links the form to a Transmitter_202: the
 * setter copies a device into kelvin fields and controls, and the getter builds a fresh object
 * from them. Temperatures are kept in kelvin and converted to the user's chosen unit only for
 * display. Each Leave handler stores the value the user typed, and the matching Validating handler
 * then checks it against the other stored values. Measuring, monitoring, simulation and logging
 * all go through the shared Form202Control and Module202 instances, driven by three timers.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MineTra
{
  /// <summary>
  /// Designer-generated form whose fields fall into two groups: the kelvin working values that the
  /// Transmitter property reads and writes, and the controls created in InitializeComponent.
  /// </summary>
  [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
  public class Form_202 : FormTransmitter
  {
    /// <summary>
    /// Lower end of the measuring range in kelvin. It is set by the Transmitter setter or by
    /// TextRangeLowerNew_Leave, and is used by the span checks and by ButtonCalculate_Click.
    /// </summary>
    private decimal rangeLower;

    /// <summary>
    /// Upper end of the measuring range in kelvin. It is paired with rangeLower, so the span used
    /// by the checks is rangeUpper - rangeLower.
    /// </summary>
    private decimal rangeUpper;

    /// <summary>
    /// Lower error correction as a kelvin difference, which the getter writes to the transmitter.
    /// TextError_Leave, ButtonCalculate_Click and the sensor-mode radio handler all overwrite it.
    /// </summary>
    private decimal errorCorrectionLower;

    /// <summary>
    /// Upper error correction as a kelvin difference, handled the same way as errorCorrectionLower.
    /// </summary>
    private decimal errorCorrectionUpper;

    /// <summary>
    /// Kelvin correction last loaded into or read from the device. The measure buttons refuse to
    /// start unless it is zero, and sensor mode restores errorCorrectionLower from it.
    /// </summary>
    private decimal DeviceErrorCorrectionLower;

    /// <summary>
    /// Upper counterpart of DeviceErrorCorrectionLower, checked by ButtonMeasureUpper_Click.
    /// </summary>
    private decimal DeviceErrorCorrectionUpper;

    /// <summary>
    /// Display text of the lower correction, captured in UpdateTemperatureValues so that selecting
    /// sensor error correction can put it back in the box.
    /// </summary>
    private string DeviceErrorCorrectionLowerString;

    private string DeviceErrorCorrectionUpperString;

    private decimal measuredValueLower;

    private decimal measuredValueUpper;

    /// <summary>
    /// Counts timerMeasure ticks since a measurement started. At the 500 ms interval, the 31st tick
    /// (about 15.5 s) ends the measurement as a timeout.
    /// </summary>
    private int TimeOutMeasuring;

    /// <summary>
    /// Simulated loop current in thousandths of a milliamp, so 12.5 mA is stored as 12500. Zero
    /// means no valid entry, and buttonStartSimulation_Click will not start.
    /// </summary>
    private uint simulatedcurrent;

    /// <summary>
    /// Reference and measured values formatted in kelvin with up to two decimals, set by
    /// ButtonCalculate_Click. Each is empty when its box did not hold a number.
    /// </summary>
    private string Ch1MaxRKShow;

    private string Ch1MaxMKShow;

    private string Ch1MinRKShow;

    private string Ch1MinMKShow;

    /// <summary>
    /// True while CSV logging is active. timerLog_Tick uses it to choose between stopping the file
    /// log and only clearing the status text.
    /// </summary>
    private bool LogToFile;

    /// <summary>
    /// Open CSV writer, created when file logging starts and closed when it stops or when the form
    /// is disposed.
    /// </summary>
    private StreamWriter LogWriterUser;

    private string LineText;

    /// <summary>
    /// Sampling interval for the file log in milliseconds, taken from textBoxSampling in seconds
    /// and multiplied by 1000.
    /// </summary>
    private double LogTime;

    internal TabControl TabControl;

    internal TabPage TabPageConfiguration;

    internal GroupBox GroupBox1;

    internal Label Label12;

    internal Label Label11;

    internal Label Label10;

    internal Label Label9;

    internal Label Label8;

    internal Label Label6;

    internal TextBox TextHardwareVersion;

    internal TextBox TextSerialNumber;

    internal TextBox TextHourCounter;

    internal TextBox TextSoftwareVer;

    internal TextBox TextProductId;

    internal TextBox TextVONumber;

    internal GroupBox GroupErrorMonitoring;

    internal GroupBox GroupSensorBreak;

    internal RadioButton RadioUpScale;

    internal RadioButton RadioDownScale;

    internal GroupBox GroupCustom;

    internal Label Label5;

    internal TextBox TextTag;

    internal GroupBox GroupRange;

    internal TextBox TextBoxLowerRange;

    internal Label LabelSensorLimit;

    internal Label LabelRangeUpperUnit;

    internal Label LabelRangeLowerUnit;

    internal Label Label4;

    internal Label Label3;

    internal TextBox TextBoxRangeUpper;

    internal GroupBox GroupSensorShort;

    internal RadioButton RadioShortUpScale;

    internal RadioButton RadioShortDownScale;

    internal TextBox TextConfigDate;

    internal Label Label13;

    internal TextBox TextUserSign;

    internal Label Label1;

    internal GroupBox GroupBox2;

    internal ComboBox ComboFilterLevel;

    internal Label Label14;

    private TabPage TabErrorCorrection;

    internal GroupBox GroupErrorCorrection;

    internal CheckBox CheckBoxErrorCorrection;

    internal Label LabelErrorLimit;

    internal Label LabelErrorUpperUnit;

    internal Label LabelErrorLowerUnit;

    internal Label LabelSensorUpperValue;

    internal Label LabelSensorLowerValue;

    internal TextBox TextErrorUpper;

    internal TextBox TextErrorLower;

    internal GroupBox GroupBoxErrorCorrectionType;

    internal Label labelSystemCorrectionCorrection;

    internal Label labelSystemError;

    internal Label label17;

    internal Label label19;

    internal RadioButton RadioButtonSystemErrorCorrection;

    internal PictureBox PictureBoxSystemCorrection;

    internal Label label20;

    internal RadioButton RadioButtonSensorErrorCorrection;

    internal PictureBox PictureBox1;

    internal Label LabelMeasureUpper;

    internal Label LabelMeasureLower;

    internal Button ButtonMeasureUpper;

    internal Button ButtonMeasureLower;

    internal Label LabelErrorCorrectionLowerReferenceUnit;

    internal TextBox TextBoxReferenceLow;

    internal Label LabelReferensLower;

    internal Label LabelErrorCorrectionUpperReferenceUnit;

    internal TextBox TextBoxReferenceHigh;

    internal Label LabelReferensHigher;

    private TabPage TabLogAndSimulation;

    private GroupBox groupBoxSimulation;

    private Label labelSimulationSpann;

    private Label labelSimulationCurrent;

    private TextBox textBoxSimulationCurrent;

    private Button buttonStopSimulation;

    private Button buttonStartSimulation;

    private GroupBox groupBoxMonitor;

    private Button buttonSave202Samples;

    private Button buttonStopMonitor;

    private Button buttonStartMonitor;

    private Label label25;

    private Label label24;

    private TextBox textBoxSampling;

    private TextBox textBoxMonitor202CurrentLoop;

    private TextBox textBoxMonitor202Temperature;

    private Label label23;

    private Label label21;

    private Label label27;

    internal Label label29;

    internal Label labelLogTemperature;

    private Label labelSystemCorrection;

    private Label label2;

    private Timer timerLog;

    private IContainer components;

    internal Button buttonDefaultSystemValue;

    public TextBox textBoxMeasuredValueLower;

    public TextBox textBoxMeasuredValueUpper;

    public Timer timerMeasure;

    private SaveFileDialog SaveFileDialog;

    private Timer TimerLogToFile;

    private TextBox textBoxMonitorSensorStatus;

    private Label label7;

    private ProgressBar progressBarLogToFile;

    private ProgressBar progressBarLog;

    private Label label15;

    private Label labelTranmitterName;

    /// <summary>
    /// Parameterless constructor, which delegates to the main constructor with a Transmitter_202
    /// built from an empty string.
    /// </summary>
    public Form_202()
      : this(new Transmitter_202(string.Empty))
    {
    }

    /// <summary>
    /// Date and time text of the current log row, refreshed on each TimerLogToFile tick.
    /// </summary>
    private string MyDate = "";

    private string MyTime = "";

    public Form_202(Transmitter_202 transmitter)
    {
      InitializeComponent();
      // Assigning through the Transmitter setter fills the kelvin fields and the controls. It must
      // follow InitializeComponent because the setter writes to controls that only exist
      // afterwards.
      Transmitter = (transmitter);
      labelTranmitterName.Text = Module1.transmitterName;
    }

    public override TransmitterBase Transmitter
    {
      get
      {
        // Each read builds a new object rather than returning the one that was passed in. When
        // validation has failed, that object goes back with only the constructor's values.
        Transmitter_202 transmitter = new Transmitter_202("C/R202");
        if (!IsValidationOk)
        {
          return transmitter;
        }
        transmitter.RangeLower = (rangeLower);
        transmitter.RangeUpper = (rangeUpper);
        if (RadioDownScale.Checked)
        {
          transmitter.SensorBreak = Transmitter_202.ErrorIndication.DownScale;
        }
        else
        {
          transmitter.SensorBreak = Transmitter_202.ErrorIndication.UpScale;
        }
        if (RadioShortDownScale.Checked)
        {
          transmitter.SensorShort = Transmitter_202.ErrorIndication.DownScale;
        }
        else
        {
          transmitter.SensorShort = Transmitter_202.ErrorIndication.UpScale;
        }
        // The checkbox state decides whether the device applies the correction values written just
        // below.
        if (CheckBoxErrorCorrection.Checked)
        {
          transmitter.ErrorCorrectionSwitch = true;
        }
        else
        {
          transmitter.ErrorCorrectionSwitch = false;
        }
        transmitter.ErrorCorrectionLower = (errorCorrectionLower);
        transmitter.ErrorCorrectionUpper = (errorCorrectionUpper);
        // Reading this property also resets the device snapshot to the current corrections. After
        // a read, the measure buttons therefore compare against what is about to be sent.
        DeviceErrorCorrectionLower = errorCorrectionLower;
        DeviceErrorCorrectionUpper = errorCorrectionUpper;
        transmitter.Tag = (TextTag.Text);
        transmitter.UserSign = (TextUserSign.Text);
        transmitter.ConfigDate = (TextConfigDate.Text);
        transmitter.FilterLevel = (ComboFilterLevel.SelectedIndex);
        // A hour counter that does not convert leaves Hour24Counter at whatever the new object
        // holds. If the box was empty, it is also filled with "0" so the next read can parse it.
        try
        {
          transmitter.Hour24Counter = Convert.ToInt32(TextHourCounter.Text);
        }
        catch (Exception)
        {
          if (TextHourCounter.Text == "")
            TextHourCounter.Text = "0";
        }

        transmitter.VoNumber = (TextVONumber.Text);
        transmitter.ProductId = (TextProductId.Text);
        // A non-empty product id is taken to mean a device was read, so the transmitter is marked
        // as connected.
        if (transmitter.ProductId != "")
          transmitter.TransmitterConnected = true;
        transmitter.SoftwareVer = (TextSoftwareVer.Text);
        transmitter.SerialNumber = (TextSerialNumber.Text);
        transmitter.HW = (TextHardwareVersion.Text);
        transmitter.TypeOfTransmitter = (transmitter.Name);
        return transmitter;
      }

      set
      {
        // The cast throws InvalidCastException for any TransmitterBase that is not a
        // Transmitter_202.
        Transmitter_202 transmitter = (Transmitter_202)value;
        rangeLower = transmitter.RangeLower;
        rangeUpper = transmitter.RangeUpper;

        if (transmitter.SensorBreak == Transmitter_202.ErrorIndication.DownScale)
        {
          RadioDownScale.Checked = true;
        }
        else
        {
          RadioUpScale.Checked = true;
        }

        if (transmitter.SensorShort == Transmitter_202.ErrorIndication.DownScale)
        {
          RadioShortDownScale.Checked = true;
        }
        else
        {
          RadioShortUpScale.Checked = true;
        }

        // The correction boxes are enabled only when correction is switched on. This mirrors the
        // checkbox handler, since setting Checked to its current value raises no CheckedChanged.
        if (transmitter.ErrorCorrectionSwitch)
        {
          CheckBoxErrorCorrection.Checked = true;
          TextErrorLower.Enabled = true;
          TextErrorUpper.Enabled = true;
        }
        else
        {
          CheckBoxErrorCorrection.Checked = false;
          TextErrorLower.Enabled = false;
          TextErrorUpper.Enabled = false;
        }

        errorCorrectionLower = transmitter.ErrorCorrectionLower;
        errorCorrectionUpper = transmitter.ErrorCorrectionUpper;
        // Records the loaded corrections as the device state. The measure buttons and sensor mode
        // rely on this snapshot.
        DeviceErrorCorrectionLower = errorCorrectionLower;
        DeviceErrorCorrectionUpper = errorCorrectionUpper;
        TextTag.Text = (transmitter.Tag);
        TextUserSign.Text = (transmitter.UserSign);
        TextConfigDate.Text = (transmitter.ConfigDate);
        ComboFilterLevel.SelectedIndex = (transmitter.FilterLevel);
        TextHourCounter.Text = (transmitter.Hour24Counter.ToString());
        TextVONumber.Text = (transmitter.VoNumber);
        TextProductId.Text = (transmitter.ProductId);
        TextSoftwareVer.Text = (transmitter.SoftwareVer);
        TextSerialNumber.Text = (transmitter.SerialNumber);
        TextHardwareVersion.Text = (transmitter.HW);
        TabControl.SelectedIndex = 0;
        // Without a serial number the log and simulation tab is removed, and the removal lasts for
        // the life of this form.
        if (TextSerialNumber.Text == "")
        {
          TabControl.TabPages.Remove(TabLogAndSimulation);
        }

        Text = transmitter.Name;
        if (FileName != "")
        {
          Text = Text + " - " + FileName;
        }

        // Runs last because it formats the rangeLower, rangeUpper and correction fields assigned
        // above.
        UpdateTemperatureValues();
      }
    }

    protected override void UpdateSimulationCurrentValues()
    {
    }

    /// <summary>
    /// Rewrites every temperature box and unit label from the kelvin fields in the unit currently
    /// chosen in settings. Range values are rounded to whole numbers and corrections to three
    /// decimals. For example, rangeUpper 373.15 shown in °C becomes "100".
    /// </summary>
    protected override void UpdateTemperatureValues()
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      TextBoxLowerRange.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(rangeLower, TemperatureUnit.K)[temperatureUnit]));
      TextBoxRangeUpper.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(rangeUpper, TemperatureUnit.K)[temperatureUnit]));
      TextErrorLower.Text = Convert.ToString(decimal.Round(new DifferenceTemperature((double)errorCorrectionLower, TemperatureUnit.K)[temperatureUnit], 3));
      TextErrorUpper.Text = Convert.ToString(decimal.Round(new DifferenceTemperature((double)errorCorrectionUpper, TemperatureUnit.K)[temperatureUnit], 3));
      // Snapshots the correction texts exactly as displayed, for
      // RadioButtonSensorErrorCorrection_CheckedChanged to restore.
      DeviceErrorCorrectionLowerString = TextErrorLower.Text;
      DeviceErrorCorrectionUpperString = TextErrorUpper.Text;
      textBoxMeasuredValueLower.Text = Convert.ToString(decimal.Round(new DifferenceTemperature((double)measuredValueLower, TemperatureUnit.K)[temperatureUnit], 3));
      textBoxMeasuredValueUpper.Text = Convert.ToString(decimal.Round(new DifferenceTemperature((double)measuredValueUpper, TemperatureUnit.K)[temperatureUnit], 3));
      // The reference boxes, and then the measured boxes, are set to the range-limit texts. This
      // replaces the measured values written two lines above.
      TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
      TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
      textBoxMeasuredValueUpper.Text = TextBoxRangeUpper.Text;
      textBoxMeasuredValueLower.Text = TextBoxLowerRange.Text;
      LabelRangeLowerUnit.Text = temperatureUnit.ToString();
      LabelRangeUpperUnit.Text = temperatureUnit.ToString();
      LabelErrorLowerUnit.Text = temperatureUnit.ToString();
      LabelErrorUpperUnit.Text = temperatureUnit.ToString();
      labelLogTemperature.Text = temperatureUnit.ToString();
      LabelErrorCorrectionLowerReferenceUnit.Text = temperatureUnit.ToString();
      LabelErrorCorrectionUpperReferenceUnit.Text = temperatureUnit.ToString();
      AbsoluteTemperature sensorLimit = new AbsoluteTemperature(new decimal(850), TemperatureUnit.C);
      DifferenceTemperature minimumSpan = new DifferenceTemperature(20.0, TemperatureUnit.C);
      // Passes the unit as the format provider so the limit and span objects appear in the user's
      // unit inside the resource text.
      LabelSensorLimit.Text = string.Format((IFormatProvider)temperatureUnit, MineTra.My.Resources.Resources.UpperSensorLimitIs, new object[] { sensorLimit, minimumSpan });
      UpdateErrorLimitLabel();
    }

    /// <summary>
    /// Rebuilds all unit-dependent text so that a change of display unit shows up without reloading
    /// the device.
    /// </summary>
    public override void ApplyDynamicResources()
    {
      UpdateTemperatureValues();
    }

    /// <summary>
    /// Shows the largest correction allowed: 10 % of the span, capped at 10 K. A 50 K span gives 5
    /// K, while a 200 K span gives 20 K, which is capped to 10 K.
    /// </summary>
    private void UpdateErrorLimitLabel()
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      DifferenceTemperature maximumErrorCorrection = new DifferenceTemperature(0.1 * (double)(rangeUpper - rangeLower), TemperatureUnit.K);
      DifferenceTemperature differenceTemperature = new DifferenceTemperature(10.0, TemperatureUnit.K);
      if (maximumErrorCorrection > differenceTemperature)
      {
        maximumErrorCorrection = differenceTemperature;
      }

      LabelErrorLimit.Text = string.Format((IFormatProvider)temperatureUnit, MineTra.My.Resources.Resources.MaxErrorCorrectionIs, new object[] { maximumErrorCorrection });
    }

    /// <summary>
    /// Runs after TextRangeUpper_Leave, since WinForms raises Leave before Validating, so
    /// rangeUpper already holds the new value. The typed value must be at most 1123.15 K, which is
    /// the 850 °C shown in the limit label. It must also be at least 20 K above rangeLower.
    /// </summary>
    public void TextRangeUpper_Validating(object sender, CancelEventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      decimal temperature = new decimal();
      if (!decimal.TryParse(TextBoxRangeUpper.Text, out temperature))
      {
        SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.MustBeNumeric);
      }
      else
      {
        temperature = new AbsoluteTemperature(temperature, temperatureUnit)[TemperatureUnit.K];
        if (temperature > 1123.15m)
        {
          SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.OutsideRange);
        }
        else if (temperature - this.rangeLower < 20)
        {
          SetError(TextBoxRangeUpper, MineTra.My.Resources.Resources.SpanTooNarrow);
        }
        else
        {
          // The span may have changed, so the correction limit label is recomputed before the
          // error is cleared.
          UpdateErrorLimitLabel();
          ClearError(TextBoxRangeUpper);
        }
      }
    }

    /// <summary>
    /// Stores the typed upper limit in kelvin without rounding, then shows it rounded to a whole
    /// number. Entering 100.4 °C stores 373.55 K and displays "100". Text that does not parse
    /// leaves rangeUpper unchanged.
    /// </summary>
    public void TextRangeUpper_Leave(object sender, EventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      decimal temperature = new decimal();
      if (decimal.TryParse(this.TextBoxRangeUpper.Text, out temperature))
      {
        decimal kelvin = new AbsoluteTemperature(temperature, temperatureUnit)[TemperatureUnit.K];
        this.rangeUpper = kelvin;
        this.TextBoxRangeUpper.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(kelvin, TemperatureUnit.K)[temperatureUnit]));
        // The upper reference follows the range, matching what UpdateTemperatureValues does.
        this.TextBoxReferenceHigh.Text = this.TextBoxRangeUpper.Text;
      }
    }

    /// <summary>
    /// Mirrors the upper check for the lower limit. The value must be at least 73.15 K (−200 °C)
    /// and at least 20 K below rangeUpper.
    /// </summary>
    public void TextRangeLowerNew_Validating(object sender, CancelEventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      decimal temperature = new decimal();
      if (!decimal.TryParse(TextBoxLowerRange.Text, out temperature))
      {
        SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.MustBeNumeric);
      }
      else
      {
        temperature = new AbsoluteTemperature(temperature, temperatureUnit)[TemperatureUnit.K];
        if (temperature < 73.15m)
        {
          SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.OutsideRange);
        }
        else if (this.rangeUpper - temperature < 20)
        {
          SetError(TextBoxLowerRange, MineTra.My.Resources.Resources.SpanTooNarrow);
        }
        else
        {
          UpdateErrorLimitLabel();
          ClearError(TextBoxLowerRange);
          // Refreshes the sensor-limit text with the same 850 °C limit and 20 °C minimum span used
          // by UpdateTemperatureValues.
          AbsoluteTemperature absolutePosition = new AbsoluteTemperature(new decimal(850), TemperatureUnit.C);
          DifferenceTemperature differenceTemperature = new DifferenceTemperature(20.0, TemperatureUnit.C);
          string replacements = MineTra.My.Resources.Resources.UpperSensorLimitIs;
          object[] objArray = new object[] { absolutePosition, differenceTemperature };
          LabelSensorLimit.Text = string.Format((IFormatProvider)temperatureUnit, replacements, objArray);
        }
      }
    }

    /// <summary>
    /// Stores the lower limit the same way as TextRangeUpper_Leave. Unlike that handler, it
    /// refreshes the sensor-limit label on every leave, even when the text does not parse.
    /// </summary>
    public void TextRangeLowerNew_Leave(object sender, EventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      decimal temperature = new decimal();
      if (decimal.TryParse(this.TextBoxLowerRange.Text, out temperature))
      {
        decimal kelvin = new AbsoluteTemperature(temperature, temperatureUnit)[TemperatureUnit.K];
        this.rangeLower = kelvin;
        this.TextBoxLowerRange.Text = Convert.ToString(decimal.Round(new AbsoluteTemperature(kelvin, TemperatureUnit.K)[temperatureUnit]));
        this.TextBoxReferenceLow.Text = this.TextBoxLowerRange.Text;
      }

      AbsoluteTemperature absolutePosition = new AbsoluteTemperature(new decimal(850), TemperatureUnit.C);
      DifferenceTemperature differenceTemperature = new DifferenceTemperature(20.0, TemperatureUnit.C);
      string replacements = MineTra.My.Resources.Resources.UpperSensorLimitIs;
      object[] objArray = new object[] { absolutePosition, differenceTemperature };
      LabelSensorLimit.Text = string.Format((IFormatProvider)temperatureUnit, replacements, objArray);
    }

    /// <summary>
    /// Wired to the tag and user-sign boxes. A Ctrl+V or Shift+Insert paste is blocked when the
    /// clipboard text holds any character below 32 or above 127; otherwise the paste goes through
    /// unchanged.
    /// </summary>
    public void TextDevInfo_KeyDown(object sender, KeyEventArgs e)
    {
      if ((e.KeyCode == Keys.V && e.Control || e.KeyCode == Keys.Insert && e.Shift) && Clipboard.ContainsText())
      {
        string text = Clipboard.GetText();
        for (int index = 0; index < text.Length; index++)
        {
          char chr = text[index];
          if (Strings.AscW(chr) < 32 || Strings.AscW(chr) > 127)
          {
            e.SuppressKeyPress = true;
            return;
          }
        }
      }
    }

    /// <summary>
    /// Allows typed characters only from 32 to 126, plus backspace (8) so the user can still
    /// delete. The comma (44) is also refused.
    /// </summary>
    public void TextDevInfo_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (Strings.AscW(e.KeyChar) > 126 || Strings.AscW(e.KeyChar) < 32)
      {
        if (Strings.AscW(e.KeyChar) != 8)
        {
          e.Handled = true;
        }

      }
      else
      {
        if (Strings.AscW(e.KeyChar) == 44)
        {
          e.Handled = true;
        }

      }
    }

    /// <summary>
    /// Shared by both correction boxes and runs after TextError_Leave has stored the value. The
    /// entry is converted to a kelvin difference and rounded to 3 decimals. A non-zero value fails
    /// when its magnitude exceeds 10 % of the span or exceeds 10 K, and zero always passes. With a
    /// 50 K span, 6 K fails and 4 K passes.
    /// </summary>
    public void TextError_Validating(object sender, CancelEventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      TextBox textBox = (TextBox)sender;
      decimal correction = new decimal();
      if (!decimal.TryParse(textBox.Text, out correction))
      {
        SetError(textBox, MineTra.My.Resources.Resources.MustBeNumeric);
      }
      else
      {
        correction = decimal.Round(new DifferenceTemperature((double)correction, temperatureUnit)[TemperatureUnit.K], 3);
        if (correction != decimal.Zero && (double)Math.Abs(correction) > 0.1 * (double)(this.rangeUpper - this.rangeLower))
        {
          SetError(textBox, MineTra.My.Resources.Resources.OutsideRange);
        }
        else if (Math.Abs(correction) > 10)
        {
          SetError(textBox, MineTra.My.Resources.Resources.OutsideRange);
        }
        else
        {
          // In system error correction mode, the corrections are recomputed from the reference and
          // measured boxes. This replaces what was just typed in both correction boxes and fields.
          if (RadioButtonSystemErrorCorrection.Checked)
          {
            ButtonCalculate_Click(sender, e);
          }

          ClearError(textBox);
        }
      }
    }

    /// <summary>
    /// Stores the entered correction in kelvin, rounded to 3 decimals, into the field that belongs
    /// to the box that raised the event. The box then shows the value converted back through the
    /// same rounding.
    /// </summary>
    public void TextError_Leave(object sender, EventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      TextBox textBox = (TextBox)sender;
      decimal entered = new decimal();
      if (decimal.TryParse(textBox.Text, out entered))
      {
        decimal kelvin = decimal.Round(new DifferenceTemperature((double)entered, temperatureUnit)[TemperatureUnit.K], 3);
        textBox.Text = Convert.ToString(decimal.Round(new DifferenceTemperature((double)kelvin, TemperatureUnit.K)[temperatureUnit], 3));
        if (sender.Equals(TextErrorLower))
        {
          errorCorrectionLower = kelvin;
        }
        else
        {
          errorCorrectionUpper = kelvin;
        }
      }
    }

    public void Form202_Load(object sender, EventArgs e)
    {
      // Reading Transmitter runs the whole getter, including the reset of the
      // DeviceErrorCorrection snapshot.
      Text = Transmitter.Name;
      // System error correction is offered only when a product id is present, which indicates data
      // read from a device. Its reference boxes start locked to the range limits.
      if (TextProductId.Text != "")
      {
        RadioButtonSystemErrorCorrection.Enabled = true;
        labelSystemCorrection.Enabled = true;
        labelSystemError.Enabled = true;
        labelSystemCorrectionCorrection.Enabled = true;
        PictureBoxSystemCorrection.Enabled = true;
        TextBoxReferenceHigh.Enabled = false;
        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
        TextBoxReferenceLow.Enabled = false;
        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
      }
      else
      {
        RadioButtonSystemErrorCorrection.Enabled = false;
        labelSystemCorrection.Enabled = false;
        labelSystemError.Enabled = false;
        labelSystemCorrectionCorrection.Enabled = false;
        PictureBoxSystemCorrection.Enabled = false;
      }
    }

    public void CheckBoxErrorCorrection_CheckedChanged(object sender, EventArgs e)
    {
      if (CheckBoxErrorCorrection.Checked)
      {
        TextErrorUpper.Enabled = true;
        TextErrorLower.Enabled = true;
      }
      else
      {
        TextErrorUpper.Enabled = false;
        TextErrorLower.Enabled = false;
      }
    }

    private void CheckBoxErrorCorrection_CheckedChanged_1(object sender, EventArgs e)
    {
      if (CheckBoxErrorCorrection.Checked)
      {
        TextErrorUpper.Enabled = true;
        TextErrorLower.Enabled = true;
      }
      else
      {
        TextErrorUpper.Enabled = false;
        TextErrorLower.Enabled = false;
      }
    }

    /// <summary>
    /// Refuses to start while the device still holds an upper correction. Otherwise it locks the
    /// tabs, resets the timeout counter, flags an upper measurement in Module202 and starts
    /// timerMeasure, which drives the process from there.
    /// </summary>
    private void ButtonMeasureUpper_Click(object sender, EventArgs e)
    {
      if (DeviceErrorCorrectionUpper != decimal.Zero)
      {
        MessageBox.Show("Download default values before the measurement");
      }
      else
      {
        TabControl.Enabled = false;
        TimeOutMeasuring = 0;
        ButtonMeasureUpper.Text = "Wait";
        timerMeasure.Enabled = true;
        Module202.MeasureUpper = true;
        Module202.MeasureLower = false;
        Module202.MeasureMode202 = Module202.MeasureState.Init;
      }
    }

    /// <summary>
    /// Lower counterpart of ButtonMeasureUpper_Click, guarded by the lower device correction.
    /// </summary>
    private void ButtonMeasureLower_Click(object sender, EventArgs e)
    {
      if (DeviceErrorCorrectionLower != decimal.Zero)
      {
        MessageBox.Show("Clear Error correction in transmitter before measuring");
      }
      else
      {
        TabControl.Enabled = false;
        TimeOutMeasuring = 0;
        ButtonMeasureLower.Text = "Wait";
        timerMeasure.Enabled = true;
        Module202.MeasureUpper = false;
        Module202.MeasureLower = true;
        Module202.MeasureMode202 = Module202.MeasureState.Init;
      }
    }

    public void textBoxSimulationCurrent_Leave(object sender, EventArgs e)
    {
      TextBox textBox = (TextBox)sender;
    }

    /// <summary>
    /// Resets simulatedcurrent first, so any rejected entry leaves it at zero and blocks the start
    /// button. Values from 4 to 20 mA are accepted and multiplied by 1000, so 4.25 mA becomes 4250.
    /// </summary>
    public void textBoxSimulationCurrent_Validating(object sender, CancelEventArgs e)
    {
      decimal milliamps = new decimal();
      TextBox textBox = (TextBox)sender;
      simulatedcurrent = 0;
      if (!decimal.TryParse(textBox.Text, out milliamps))
      {
        SetError(textBox, MineTra.My.Resources.Resources.MustBeNumeric);
      }
      else if (milliamps < 4 || milliamps > 20)
      {
        SetError(textBox, MineTra.My.Resources.Resources.OutsideRange);
      }
      else
      {
        simulatedcurrent = Convert.ToUInt32(milliamps * new decimal(1000));
        ClearError(textBoxSimulationCurrent);
      }
    }

    /// <summary>
    /// Switching back to sensor correction throws away system-mode edits. The correction boxes and
    /// fields are restored from the device snapshot, and the references are locked to the range
    /// limits.
    /// </summary>
    private void RadioButtonSensorErrorCorrection_CheckedChanged(object sender, EventArgs e)
    {
      if (RadioButtonSensorErrorCorrection.Checked)
      {
        LabelSensorLowerValue.Visible = true;
        LabelSensorUpperValue.Visible = true;
        LabelMeasureLower.Visible = false;
        LabelMeasureUpper.Visible = false;
        textBoxMeasuredValueLower.Visible = false;
        textBoxMeasuredValueUpper.Visible = false;
        TextBoxReferenceLow.Enabled = false;
        TextBoxReferenceHigh.Enabled = false;
        TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
        TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
        TextErrorLower.Text = DeviceErrorCorrectionLowerString;
        TextErrorUpper.Text = DeviceErrorCorrectionUpperString;
        errorCorrectionLower = DeviceErrorCorrectionLower;
        errorCorrectionUpper = DeviceErrorCorrectionUpper;
        TextBoxReferenceHigh.Enabled = false;
        buttonDefaultSystemValue.Visible = false;
        ButtonMeasureLower.Visible = false;
        ButtonMeasureUpper.Visible = false;
      }
    }

    /// <summary>
    /// Switching to system correction shows the measured-value boxes and the measure and default
    /// buttons, and unlocks the reference boxes for editing.
    /// </summary>
    private void RadioButtonSystemErrorCorrection_CheckedChanged(object sender, EventArgs e)
    {
      if (RadioButtonSystemErrorCorrection.Checked)
      {
        LabelSensorLowerValue.Visible = false;
        LabelSensorUpperValue.Visible = false;
        LabelMeasureLower.Visible = true;
        LabelMeasureUpper.Visible = true;
        textBoxMeasuredValueLower.Visible = true;
        textBoxMeasuredValueUpper.Visible = true;
        TextBoxReferenceLow.Enabled = true;
        TextBoxReferenceHigh.Enabled = true;
        buttonDefaultSystemValue.Visible = true;
        ButtonMeasureLower.Visible = true;
        ButtonMeasureUpper.Visible = true;
      }
    }

    /// <summary>
    /// Does nothing until a valid current has been entered. The value is handed to Form202Control
    /// through its output-current box before its start handler is called, and monitoring is
    /// disabled while the simulation runs.
    /// </summary>
    private void buttonStartSimulation_Click(object sender, EventArgs e)
    {
      if (simulatedcurrent != 0)
      {
        buttonStopSimulation.Enabled = true;
        buttonStartSimulation.Enabled = false;
        buttonStartMonitor.Enabled = false;
        Form202Control.Default.TextBoxOutputCurrent.Text = Convert.ToString(simulatedcurrent);
        Form202Control.Default.ButtonStartSimulation_Click(sender, e);
      }
    }

    private void buttonStopSimulation_Click(object sender, EventArgs e)
    {
      buttonStopSimulation.Enabled = false;
      buttonStartSimulation.Enabled = true;
      buttonStartMonitor.Enabled = true;
      Form202Control.Default.ButtonStopSimulation_Click(sender, e);
    }

    /// <summary>
    /// Clears the shared status text before starting so an earlier "ERROR" does not stop the new
    /// run on its first tick. It then starts logging in Form202Control and polls it with timerLog.
    /// </summary>
    private void buttonStartMonitor_Click(object sender, EventArgs e)
    {
      Form202Control.Default.TextBoxTimerStatus.Text = "";
      buttonStartMonitor.Enabled = false;
      buttonStartSimulation.Enabled = false;
      buttonStopMonitor.Enabled = true;
      buttonSave202Samples.Enabled = true;
      textBoxSampling.Enabled = true;
      progressBarLog.Visible = true;
      Form202Control.Default.ButtonStartLog_Click(sender, e);
      timerLog.Enabled = true;
    }

    /// <summary>
    /// Resets the monitor controls. If the save button caption shows file logging is running, the
    /// save handler is called once to close the file. Logging in Form202Control stops after that.
    /// </summary>
    private void buttonStopMonitor_Click(object sender, EventArgs e)
    {
      buttonStartMonitor.Enabled = true;
      buttonStartSimulation.Enabled = true;
      buttonStopMonitor.Enabled = false;
      buttonSave202Samples.Enabled = false;
      textBoxSampling.Enabled = false;
      progressBarLog.Visible = false;
      textBoxMonitor202Temperature.Text = "";
      textBoxMonitor202CurrentLoop.Text = "";
      textBoxMonitorSensorStatus.Text = "";
      if (buttonSave202Samples.Text != "Start log to file")
      {
        buttonSave202Samples_Click(sender, e);
      }

      Form202Control.Default.ButtonStopLog_Click(sender, e);
      timerLog.Enabled = false;
    }

    /// <summary>
    /// Copies the latest readings from Form202Control. TextBoxLog2 holds millikelvin, so 298150
    /// becomes 298.15 K, shown as 25 °C when Celsius is chosen; an unparsable value shows as 0 K.
    /// When the status reads "ERROR", polling stops and the monitor is shut down.
    /// </summary>
    private void timerLog_Tick(object sender, EventArgs e)
    {
      if (Form202Control.Default.TextBoxTimerStatus.Text != "ERROR")
      {
        TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
        decimal kelvin = new decimal();
        decimal.TryParse(Form202Control.Default.TextBoxLog2.Text, out kelvin);
        kelvin = decimal.Round(kelvin / new decimal(1000), 2);
        textBoxMonitor202Temperature.Text = Convert.ToString(new AbsoluteTemperature(kelvin, TemperatureUnit.K)[temperatureUnit]);
        textBoxMonitor202CurrentLoop.Text = Form202Control.Default.TextBoxmA.Text;
        textBoxMonitorSensorStatus.Text = Form202Control.Default.textBoxSensorStatus.Text;
      }
      else
      {
        if (!LogToFile)
        {
          Form202Control.Default.TextBoxTimerStatus.Text = "";
        }
        else
        {
          // With file logging active, one file tick runs first. It sees the same "ERROR", writes
          // the error line, clears the status and closes the file.
          TimerLogToFile_Tick(sender, e);
        }
        timerLog.Enabled = false;
        MessageBox.Show("Monitor is stoped", MineTra.My.Resources.Resources.ErrorCommunication);
        buttonStopMonitor_Click(sender, e);
      }
    }

    /// <summary>
    /// Computes both corrections from the reference and measured pairs. A linear fit maps a 4 to 20
    /// mA scale onto the span. Each correction is the measured offset minus the fitted value at 4
    /// mA or 20 mA.
    /// </summary>
    public void ButtonCalculate_Click(object sender, EventArgs e)
    {
      TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
      decimal parsed = new decimal();
      string referenceHighText = TextBoxReferenceHigh.Text;
      string measuredHighText = textBoxMeasuredValueUpper.Text;
      string referenceLowText = TextBoxReferenceLow.Text;
      string measuredLowText = textBoxMeasuredValueLower.Text;
      // A box that does not hold a number, such as an empty box or a lone minus sign, counts as 0
      // so the parses below do not throw. The matching display string is cleared in that case.
      if (!decimal.TryParse(referenceHighText, out parsed))
      {
        referenceHighText = "0";
        Ch1MaxRKShow = "";
      }
      else
      {
        Ch1MaxRKShow = (new AbsoluteTemperature(decimal.Parse(referenceHighText), temperatureUnit)).ToString("0.##", TemperatureUnit.K);
      }
      if (!decimal.TryParse(measuredHighText, out parsed))
      {
        measuredHighText = "0";
        Ch1MaxMKShow = "";
      }
      else
      {
        Ch1MaxMKShow = (new AbsoluteTemperature(decimal.Parse(measuredHighText), temperatureUnit)).ToString("0.##", TemperatureUnit.K);
      }
      if (!decimal.TryParse(referenceLowText, out parsed))
      {
        referenceLowText = "0";
        Ch1MinRKShow = "";
      }
      else
      {
        Ch1MinRKShow = (new AbsoluteTemperature(decimal.Parse(referenceLowText), temperatureUnit)).ToString("0.##", TemperatureUnit.K);
      }
      if (!decimal.TryParse(measuredLowText, out parsed))
      {
        measuredLowText = "0";
        Ch1MinMKShow = "";
      }
      else
      {
        Ch1MinMKShow = (new AbsoluteTemperature(decimal.Parse(measuredLowText), temperatureUnit)).ToString("0.##", TemperatureUnit.K);
      }
      // Every value is taken to kelvin with two decimals through format-then-parse, so the
      // arithmetic below uses the same precision as the display strings.
      decimal referenceHighK = decimal.Parse((new AbsoluteTemperature(decimal.Parse(referenceHighText), temperatureUnit)).ToString("0.##", TemperatureUnit.K));
      decimal measuredHighK = decimal.Parse((new AbsoluteTemperature(decimal.Parse(measuredHighText), temperatureUnit)).ToString("0.##", TemperatureUnit.K));
      decimal referenceLowK = decimal.Parse((new AbsoluteTemperature(decimal.Parse(referenceLowText), temperatureUnit)).ToString("0.##", TemperatureUnit.K));
      decimal measuredLowK = decimal.Parse((new AbsoluteTemperature(decimal.Parse(measuredLowText), temperatureUnit)).ToString("0.##", TemperatureUnit.K));
      decimal span = this.rangeUpper - this.rangeLower;
      decimal referenceHighOffset = referenceHighK - this.rangeLower;
      decimal referenceLowOffset = referenceLowK - this.rangeLower;
      decimal measuredHighOffset = measuredHighK - this.rangeLower;
      decimal measuredLowOffset = measuredLowK - this.rangeLower;
      decimal correctionLower = new decimal();
      decimal correctionUpper = new decimal();
      decimal currentLow = new decimal();
      decimal currentHigh = new decimal();
      decimal kelvinPerMilliamp = new decimal();
      decimal offsetAtZero = new decimal();
      decimal referenceLowCurrent = new decimal();
      decimal referenceHighCurrent = new decimal();
      decimal gain = new decimal();
      decimal product = new decimal();
      try
      {
        currentLow = decimal.Parse("4");
        currentHigh = decimal.Parse("20");
        // Example: range 273.15 to 373.15 K gives a 100 K span, so kelvinPerMilliamp is 100/16 =
        // 6.25 K/mA and offsetAtZero is 25 K. A reference at each range end then maps to 4 mA and
        // 20 mA.
        kelvinPerMilliamp = span / (currentHigh - currentLow);
        offsetAtZero = currentLow * kelvinPerMilliamp;
        referenceLowCurrent = (referenceLowOffset + offsetAtZero) / kelvinPerMilliamp;
        referenceHighCurrent = (referenceHighOffset + offsetAtZero) / kelvinPerMilliamp;
        // Continuing the example: measured values of 273.65 and 374.15 K give offsets 0.5 and 101,
        // so gain is 100.5/16 = 6.28125. The result is a lower correction of 0.5 K and an upper
        // correction of 101 - 100 = 1 K.
        gain = (measuredHighOffset - measuredLowOffset) / (referenceHighCurrent - referenceLowCurrent);
        product = referenceLowCurrent * gain;
        correctionLower = measuredLowOffset + gain * currentLow - product;
        product = referenceHighCurrent * gain;
        correctionUpper = measuredHighOffset + gain * currentHigh - product - span;
        correctionLower = Math.Round(correctionLower, 2);
        correctionUpper = Math.Round(correctionUpper, 2);
      }
      catch (FormatException)
      {
      }
      catch (DivideByZeroException)
      {
      }

      if (!decimal.TryParse(correctionLower.ToString(), out parsed))
      {
        correctionLower = new decimal();
      }

      if (!decimal.TryParse(correctionUpper.ToString(), out parsed))
      {
        correctionUpper = new decimal();
      }

      // The results go straight into the fields the getter sends and are shown with up to two
      // decimals in the display unit.
      errorCorrectionUpper = correctionUpper;
      errorCorrectionLower = correctionLower;
      TextErrorLower.Text = new DifferenceTemperature((double)correctionLower, TemperatureUnit.K).ToString("0.##", temperatureUnit);
      TextErrorUpper.Text = new DifferenceTemperature(Convert.ToDouble(correctionUpper), TemperatureUnit.K).ToString("0.##", temperatureUnit);
    }

    /// <summary>
    /// Makes measured and reference values equal to the range limits and zeroes the correction
    /// boxes. This only changes text; the correction fields are updated later when the boxes are
    /// left or recalculated.
    /// </summary>
    private void buttonDefaultSystemValue_Click(object sender, EventArgs e)
    {
      textBoxMeasuredValueUpper.Text = TextBoxRangeUpper.Text;
      textBoxMeasuredValueLower.Text = TextBoxLowerRange.Text;
      TextBoxReferenceHigh.Text = TextBoxRangeUpper.Text;
      TextBoxReferenceLow.Text = TextBoxLowerRange.Text;
      TextErrorLower.Text = "0";
      TextErrorUpper.Text = "0";
    }

    /// <summary>
    /// Calls Module202.Measure_Timer on every tick and then reacts to the state it leaves. After a
    /// read state the measured value is taken from TextBoxLog2 as millikelvin. After a stop state,
    /// or after the timeout, the tabs are unlocked, the button captions reset and the state is
    /// returned to Init.
    /// </summary>
    private void timerMeasure_Tick_1(object sender, EventArgs e)
    {
      Module202.Measure_Timer();
      this.TimeOutMeasuring = this.TimeOutMeasuring + 1;
      // The check is "> 30", so the 31st tick, about 15.5 s at 500 ms, stops the timer and the log
      // and reports a timeout.
      if (this.TimeOutMeasuring > 30)
      {
        this.timerMeasure.Enabled = false;
        this.TabControl.Enabled = true;
        this.ButtonMeasureLower.Text = "Measure";
        this.ButtonMeasureUpper.Text = "Measure";
        Module202.MeasureMode202 = Module202.MeasureState.Init;
        Form202Control.Default.ButtonStopLog_Click(null, null);
        MessageBox.Show("Error timeout in measuring");
        this.TimeOutMeasuring = 0;
      }
      if (Module202.MeasureMode202 == Module202.MeasureState.CommandReadValueLower)
      {
        Module202.MeasureMode202 = Module202.MeasureState.CommandStop;
        this.TabControl.Enabled = true;
        TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
        decimal milliKelvin = new decimal();
        decimal.TryParse(Form202Control.Default.TextBoxLog2.Text, out milliKelvin);
        // The value is divided by 1000 to get kelvin and shown in the display unit. Unlike the
        // monitor it is not rounded first, and a failed parse shows 0 K.
        this.textBoxMeasuredValueLower.Text = Convert.ToString(new AbsoluteTemperature(milliKelvin / new decimal(1000), TemperatureUnit.K)[temperatureUnit]);
        this.ButtonMeasureLower.Text = "Measure";
        this.timerMeasure.Enabled = false;
        Module202.MeasureMode202 = Module202.MeasureState.Init;
      }
      if (Module202.MeasureMode202 == Module202.MeasureState.CommandReadValueUpper)
      {
        Module202.MeasureMode202 = Module202.MeasureState.CommandStop;
        this.TabControl.Enabled = true;
        TemperatureUnit temperatureUnit1 = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
        decimal milliKelvin1 = new decimal();
        decimal.TryParse(Form202Control.Default.TextBoxLog2.Text, out milliKelvin1);
        this.textBoxMeasuredValueUpper.Text = Convert.ToString(new AbsoluteTemperature(milliKelvin1 / new decimal(1000), TemperatureUnit.K)[temperatureUnit1]);
        this.ButtonMeasureUpper.Text = "Measure";
        this.timerMeasure.Enabled = false;
        Module202.MeasureMode202 = Module202.MeasureState.Init;
      }
      // Reached after a read branch only when the state is still CommandStop. The read branches
      // already set Init, so they return here.
      if (Module202.MeasureMode202 != Module202.MeasureState.CommandStop)
      {
        return;
      }
      this.TabControl.Enabled = true;
      this.ButtonMeasureLower.Text = "Measure";
      this.ButtonMeasureUpper.Text = "Measure";
      this.timerMeasure.Enabled = false;
      Module202.MeasureMode202 = Module202.MeasureState.Init;
    }

    /// <summary>
    /// Toggles CSV logging. The sampling box is read in seconds, so "2.5" gives a 2500 ms interval
    /// and any unparsable text falls back to 1 s.
    /// </summary>
    private void buttonSave202Samples_Click(object sender, EventArgs e)
    {
      try
      {
        this.LogTime = double.Parse(this.textBoxSampling.Text) * 1000d;
      }
      catch
      {
        this.LogTime = 1000d;
        this.textBoxSampling.Text = "1";
      }
      if (!this.LogToFile)
      {
        // Set before the dialog opens and cleared again if the user cancels.
        this.LogToFile = true;
        this.SaveFileDialog.DefaultExt = "csv";
        this.SaveFileDialog.Filter = "Text files (*.csv)|*.csv";
        this.SaveFileDialog.FileName = "*.csv";
        if (this.SaveFileDialog.ShowDialog() == DialogResult.OK)
        {
          string fileName = this.SaveFileDialog.FileName;
          try
          {
            this.progressBarLogToFile.Visible = true;
            // The first line holds device identity taken from Form202Control, separated by
            // semicolons. The second line names the columns written by TimerLogToFile_Tick.
            string str = " ";
            str = "Id: " + Form202Control.Default.TextBox202_ID.Text;
            str = str + ";VO number: " + Form202Control.Default.TextBox202SNaBAtch.Text;
            str = str + ";SN:" + Form202Control.Default.TextBox202SerialNumber.Text;
            str = str + ";Operational hour: " + this.TextHourCounter.Text;
            str = str + ";Hardware Version: " + Form202Control.Default.TextBox202HwID.Text;
            str = str + ";Firmware Version: " + Form202Control.Default.TextBox202Firmware.Text;
            str = str + " \r\n";
            // The writer stays open until the log stops or the form is disposed.
            this.LogWriterUser = new StreamWriter(fileName);
            this.LogWriterUser.WriteLine(str);
            str = "Date";
            str = str + ";Time";
            str = str + ";Temperature;";
            str = str + ";CurrentLoop;";
            str = str + ";Sensor status";
            this.LogWriterUser.Write(str + "\r\n");
            this.TimerLogToFile.Interval = Convert.ToInt32(this.LogTime);
            this.TimerLogToFile.Enabled = true;
          }
          catch (Exception exception)
          {
            MessageBox.Show(exception.ToString());
          }
          this.buttonSave202Samples.Text = "Stop log to file";
        }
        else
        {
          this.LogToFile = false;
        }
      }
      else
      {
        // Stopping hides the progress bar, stops the timer and closes the writer. Any exception
        // from Close is ignored.
        this.progressBarLogToFile.Visible = false;
        this.LogToFile = false;
        this.TimerLogToFile.Enabled = false;
        this.buttonSave202Samples.Text = "Start log to file";
        try
        {
          this.LogWriterUser.Close();
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// Appends one semicolon-separated row. The columns are date, time, temperature, unit name,
    /// loop current, "mA" and sensor status, and the values come from the monitor boxes filled by
    /// timerLog_Tick. A status of "ERROR" writes an error line, clears the status and closes the
    /// file through the save handler.
    /// </summary>
    private void TimerLogToFile_Tick(object sender, EventArgs e)
    {
      if (Form202Control.Default.TextBoxTimerStatus.Text != "ERROR")
      {
        this.MyDate = Strings.Format(DateTime.Now, "yyyy-MM-dd");
        this.MyTime = Strings.Format(DateTime.Now, "HH:mm:ss");
        TemperatureUnit temperatureUnit = new TemperatureUnit(Properties.Settings.Default.CurrentTemperatureUnit);
        this.LineText = string.Concat(this.MyDate, ";", this.MyTime);
        string text = temperatureUnit.ToString();
        // The displayed unit symbol is swapped for a word in the file, and units not matched here
        // keep their symbol.
        if (text.StartsWith("°C"))
        {
          text = "Celsius";
        }
        else if (text.StartsWith("°F"))
        {
          text = "Fahreheit";
        }
        else if (text == "K")
        {
          text = "Kelvin";
        }
        this.LineText = string.Concat(this.LineText, ";", this.textBoxMonitor202Temperature.Text, ";", text);
        this.LineText = string.Concat(this.LineText, ";", this.textBoxMonitor202CurrentLoop.Text, ";mA");
        this.LineText = string.Concat(this.LineText, ";", Form202Control.Default.textBoxSensorStatus.Text);
        this.LogWriterUser.Write(this.LineText + "\r\n");
      }
      else
      {
        this.LogWriterUser.Write(MineTra.My.Resources.Resources.ErrorCommunication + "\r\n");
        this.TimerLogToFile.Enabled = false;
        Form202Control.Default.TextBoxTimerStatus.Text = "";
        this.buttonSave202Samples_Click(sender, e);
        MessageBox.Show("Log to file is stoped", MineTra.My.Resources.Resources.ErrorCommunication);
      }
    }

    /// <summary>
    /// Leaving the form disconnects the shared communication form and stops its 500 ms timer.
    /// </summary>
    private void Form_202_Leave(object sender, EventArgs e)
    {
      FormCommunication.Default.ButtonDisConnect_Click(null, null);
      FormCommunication.Default.Timer_500.Enabled = false;
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing && this.components != null)
        {
          this.components.Dispose();
        }
        // Closes a log file that is still open when the form is disposed.
        if (disposing && this.LogWriterUser != null)
        {
          this.LogWriterUser.Close();
        }
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Designer code that builds the three tabs and wires every handler above. Both timers start at
    /// 500 ms, up-scale and sensor error correction are checked by default, the checkbox is wired
    /// to CheckBoxErrorCorrection_CheckedChanged_1, and IsValidationOk starts as true.
    /// </summary>
    [DebuggerStepThrough]
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form_202));
      this.timerLog = new Timer(this.components);
      this.timerMeasure = new Timer(this.components);
      this.SaveFileDialog = new SaveFileDialog();
      this.TimerLogToFile = new Timer(this.components);
      this.GroupSensorShort = new GroupBox();
      this.RadioShortUpScale = new RadioButton();
      this.RadioShortDownScale = new RadioButton();
      this.TabControl = new TabControl();
      this.TabPageConfiguration = new TabPage();
      this.GroupBox1 = new GroupBox();
      this.Label12 = new Label();
      this.Label11 = new Label();
      this.Label10 = new Label();
      this.Label9 = new Label();
      this.TextHardwareVersion = new TextBox();
      this.Label8 = new Label();
      this.Label6 = new Label();
      this.TextSerialNumber = new TextBox();
      this.TextHourCounter = new TextBox();
      this.TextSoftwareVer = new TextBox();
      this.TextProductId = new TextBox();
      this.TextVONumber = new TextBox();
      this.GroupErrorMonitoring = new GroupBox();
      this.GroupSensorBreak = new GroupBox();
      this.RadioUpScale = new RadioButton();
      this.RadioDownScale = new RadioButton();
      this.GroupCustom = new GroupBox();
      this.TextConfigDate = new TextBox();
      this.Label13 = new Label();
      this.TextUserSign = new TextBox();
      this.Label1 = new Label();
      this.Label5 = new Label();
      this.TextTag = new TextBox();
      this.GroupRange = new GroupBox();
      this.GroupBox2 = new GroupBox();
      this.Label14 = new Label();
      this.ComboFilterLevel = new ComboBox();
      this.TextBoxLowerRange = new TextBox();
      this.LabelSensorLimit = new Label();
      this.LabelRangeUpperUnit = new Label();
      this.LabelRangeLowerUnit = new Label();
      this.Label4 = new Label();
      this.Label3 = new Label();
      this.TextBoxRangeUpper = new TextBox();
      this.TabErrorCorrection = new TabPage();
      this.GroupBoxErrorCorrectionType = new GroupBox();
      this.labelSystemCorrectionCorrection = new Label();
      this.GroupErrorCorrection = new GroupBox();
      this.buttonDefaultSystemValue = new Button();
      this.textBoxMeasuredValueLower = new TextBox();
      this.textBoxMeasuredValueUpper = new TextBox();
      this.LabelErrorCorrectionLowerReferenceUnit = new Label();
      this.LabelMeasureLower = new Label();
      this.TextBoxReferenceLow = new TextBox();
      this.LabelMeasureUpper = new Label();
      this.LabelReferensLower = new Label();
      this.LabelErrorCorrectionUpperReferenceUnit = new Label();
      this.TextBoxReferenceHigh = new TextBox();
      this.LabelReferensHigher = new Label();
      this.ButtonMeasureLower = new Button();
      this.ButtonMeasureUpper = new Button();
      this.CheckBoxErrorCorrection = new CheckBox();
      this.LabelErrorLimit = new Label();
      this.LabelErrorUpperUnit = new Label();
      this.LabelErrorLowerUnit = new Label();
      this.LabelSensorUpperValue = new Label();
      this.LabelSensorLowerValue = new Label();
      this.TextErrorUpper = new TextBox();
      this.TextErrorLower = new TextBox();
      this.labelSystemError = new Label();
      this.label17 = new Label();
      this.labelSystemCorrection = new Label();
      this.label19 = new Label();
      this.RadioButtonSystemErrorCorrection = new RadioButton();
      this.PictureBoxSystemCorrection = new PictureBox();
      this.label20 = new Label();
      this.RadioButtonSensorErrorCorrection = new RadioButton();
      this.PictureBox1 = new PictureBox();
      this.TabLogAndSimulation = new TabPage();
      this.groupBoxMonitor = new GroupBox();
      this.progressBarLogToFile = new ProgressBar();
      this.progressBarLog = new ProgressBar();
      this.textBoxMonitorSensorStatus = new TextBox();
      this.label7 = new Label();
      this.label29 = new Label();
      this.labelLogTemperature = new Label();
      this.label27 = new Label();
      this.label25 = new Label();
      this.label24 = new Label();
      this.textBoxSampling = new TextBox();
      this.textBoxMonitor202CurrentLoop = new TextBox();
      this.textBoxMonitor202Temperature = new TextBox();
      this.label23 = new Label();
      this.label21 = new Label();
      this.buttonSave202Samples = new Button();
      this.buttonStopMonitor = new Button();
      this.buttonStartMonitor = new Button();
      this.groupBoxSimulation = new GroupBox();
      this.label15 = new Label();
      this.label2 = new Label();
      this.labelSimulationSpann = new Label();
      this.labelSimulationCurrent = new Label();
      this.textBoxSimulationCurrent = new TextBox();
      this.buttonStopSimulation = new Button();
      this.buttonStartSimulation = new Button();
      this.labelTranmitterName = new Label();
      this.GroupSensorShort.SuspendLayout();
      this.TabControl.SuspendLayout();
      this.TabPageConfiguration.SuspendLayout();
      this.GroupBox1.SuspendLayout();
      this.GroupErrorMonitoring.SuspendLayout();
      this.GroupSensorBreak.SuspendLayout();
      this.GroupCustom.SuspendLayout();
      this.GroupRange.SuspendLayout();
      this.GroupBox2.SuspendLayout();
      this.TabErrorCorrection.SuspendLayout();
      this.GroupBoxErrorCorrectionType.SuspendLayout();
      this.GroupErrorCorrection.SuspendLayout();
      ((ISupportInitialize)this.PictureBoxSystemCorrection).BeginInit();
      ((ISupportInitialize)this.PictureBox1).BeginInit();
      this.TabLogAndSimulation.SuspendLayout();
      this.groupBoxMonitor.SuspendLayout();
      this.groupBoxSimulation.SuspendLayout();
      base.SuspendLayout();
      this.timerLog.Tick += new EventHandler(this.timerLog_Tick);
      this.timerMeasure.Interval = 500;
      this.timerMeasure.Tick += new EventHandler(this.timerMeasure_Tick_1);
      this.TimerLogToFile.Interval = 500;
      this.TimerLogToFile.Tick += new EventHandler(this.TimerLogToFile_Tick);
      this.GroupSensorShort.Controls.Add(this.RadioShortUpScale);
      this.GroupSensorShort.Controls.Add(this.RadioShortDownScale);
      componentResourceManager.ApplyResources(this.GroupSensorShort, "GroupSensorShort");
      this.GroupSensorShort.Name = "GroupSensorShort";
      this.GroupSensorShort.TabStop = false;
      componentResourceManager.ApplyResources(this.RadioShortUpScale, "RadioShortUpScale");
      this.RadioShortUpScale.Checked = true;
      this.RadioShortUpScale.Name = "RadioShortUpScale";
      this.RadioShortUpScale.TabStop = true;
      this.RadioShortUpScale.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources(this.RadioShortDownScale, "RadioShortDownScale");
      this.RadioShortDownScale.Name = "RadioShortDownScale";
      this.RadioShortDownScale.UseVisualStyleBackColor = true;
      this.TabControl.Controls.Add(this.TabPageConfiguration);
      this.TabControl.Controls.Add(this.TabErrorCorrection);
      this.TabControl.Controls.Add(this.TabLogAndSimulation);
      componentResourceManager.ApplyResources(this.TabControl, "TabControl");
      this.TabControl.Name = "TabControl";
      this.TabControl.SelectedIndex = 0;
      this.TabPageConfiguration.Controls.Add(this.GroupBox1);
      this.TabPageConfiguration.Controls.Add(this.GroupErrorMonitoring);
      this.TabPageConfiguration.Controls.Add(this.GroupCustom);
      this.TabPageConfiguration.Controls.Add(this.GroupRange);
      componentResourceManager.ApplyResources(this.TabPageConfiguration, "TabPageConfiguration");
      this.TabPageConfiguration.Name = "TabPageConfiguration";
      this.TabPageConfiguration.UseVisualStyleBackColor = true;
      this.GroupBox1.Controls.Add(this.Label12);
      this.GroupBox1.Controls.Add(this.Label11);
      this.GroupBox1.Controls.Add(this.Label10);
      this.GroupBox1.Controls.Add(this.Label9);
      this.GroupBox1.Controls.Add(this.TextHardwareVersion);
      this.GroupBox1.Controls.Add(this.Label8);
      this.GroupBox1.Controls.Add(this.Label6);
      this.GroupBox1.Controls.Add(this.TextSerialNumber);
      this.GroupBox1.Controls.Add(this.TextHourCounter);
      this.GroupBox1.Controls.Add(this.TextSoftwareVer);
      this.GroupBox1.Controls.Add(this.TextProductId);
      this.GroupBox1.Controls.Add(this.TextVONumber);
      componentResourceManager.ApplyResources(this.GroupBox1, "GroupBox1");
      this.GroupBox1.Name = "GroupBox1";
      this.GroupBox1.TabStop = false;
      componentResourceManager.ApplyResources(this.Label12, "Label12");
      this.Label12.Name = "Label12";
      componentResourceManager.ApplyResources(this.Label11, "Label11");
      this.Label11.Name = "Label11";
      componentResourceManager.ApplyResources(this.Label10, "Label10");
      this.Label10.Name = "Label10";
      componentResourceManager.ApplyResources(this.Label9, "Label9");
      this.Label9.Name = "Label9";
      componentResourceManager.ApplyResources(this.TextHardwareVersion, "TextHardwareVersion");
      this.TextHardwareVersion.Name = "TextHardwareVersion";
      componentResourceManager.ApplyResources(this.Label8, "Label8");
      this.Label8.Name = "Label8";
      componentResourceManager.ApplyResources(this.Label6, "Label6");
      this.Label6.Name = "Label6";
      componentResourceManager.ApplyResources(this.TextSerialNumber, "TextSerialNumber");
      this.TextSerialNumber.Name = "TextSerialNumber";
      componentResourceManager.ApplyResources(this.TextHourCounter, "TextHourCounter");
      this.TextHourCounter.Name = "TextHourCounter";
      componentResourceManager.ApplyResources(this.TextSoftwareVer, "TextSoftwareVer");
      this.TextSoftwareVer.Name = "TextSoftwareVer";
      componentResourceManager.ApplyResources(this.TextProductId, "TextProductId");
      this.TextProductId.Name = "TextProductId";
      componentResourceManager.ApplyResources(this.TextVONumber, "TextVONumber");
      this.TextVONumber.Name = "TextVONumber";
      this.GroupErrorMonitoring.Controls.Add(this.GroupSensorBreak);
      componentResourceManager.ApplyResources(this.GroupErrorMonitoring, "GroupErrorMonitoring");
      this.GroupErrorMonitoring.Name = "GroupErrorMonitoring";
      this.GroupErrorMonitoring.TabStop = false;
      this.GroupSensorBreak.Controls.Add(this.RadioUpScale);
      this.GroupSensorBreak.Controls.Add(this.RadioDownScale);
      componentResourceManager.ApplyResources(this.GroupSensorBreak, "GroupSensorBreak");
      this.GroupSensorBreak.Name = "GroupSensorBreak";
      this.GroupSensorBreak.TabStop = false;
      componentResourceManager.ApplyResources(this.RadioUpScale, "RadioUpScale");
      this.RadioUpScale.Checked = true;
      this.RadioUpScale.Name = "RadioUpScale";
      this.RadioUpScale.TabStop = true;
      this.RadioUpScale.UseVisualStyleBackColor = true;
      componentResourceManager.ApplyResources(this.RadioDownScale, "RadioDownScale");
      this.RadioDownScale.Name = "RadioDownScale";
      this.RadioDownScale.UseVisualStyleBackColor = true;
      this.GroupCustom.Controls.Add(this.TextConfigDate);
      this.GroupCustom.Controls.Add(this.Label13);
      this.GroupCustom.Controls.Add(this.TextUserSign);
      this.GroupCustom.Controls.Add(this.Label1);
      this.GroupCustom.Controls.Add(this.Label5);
      this.GroupCustom.Controls.Add(this.TextTag);
      componentResourceManager.ApplyResources(this.GroupCustom, "GroupCustom");
      this.GroupCustom.Name = "GroupCustom";
      this.GroupCustom.TabStop = false;
      componentResourceManager.ApplyResources(this.TextConfigDate, "TextConfigDate");
      this.TextConfigDate.Name = "TextConfigDate";
      componentResourceManager.ApplyResources(this.Label13, "Label13");
      this.Label13.Name = "Label13";
      componentResourceManager.ApplyResources(this.TextUserSign, "TextUserSign");
      this.TextUserSign.Name = "TextUserSign";
      this.TextUserSign.KeyDown += new KeyEventHandler(this.TextDevInfo_KeyDown);
      this.TextUserSign.KeyPress += new KeyPressEventHandler(this.TextDevInfo_KeyPress);
      componentResourceManager.ApplyResources(this.Label1, "Label1");
      this.Label1.Name = "Label1";
      componentResourceManager.ApplyResources(this.Label5, "Label5");
      this.Label5.Name = "Label5";
      componentResourceManager.ApplyResources(this.TextTag, "TextTag");
      this.TextTag.Name = "TextTag";
      this.TextTag.KeyDown += new KeyEventHandler(this.TextDevInfo_KeyDown);
      this.TextTag.KeyPress += new KeyPressEventHandler(this.TextDevInfo_KeyPress);
      this.GroupRange.Controls.Add(this.GroupBox2);
      this.GroupRange.Controls.Add(this.TextBoxLowerRange);
      this.GroupRange.Controls.Add(this.LabelSensorLimit);
      this.GroupRange.Controls.Add(this.LabelRangeUpperUnit);
      this.GroupRange.Controls.Add(this.LabelRangeLowerUnit);
      this.GroupRange.Controls.Add(this.Label4);
      this.GroupRange.Controls.Add(this.Label3);
      this.GroupRange.Controls.Add(this.TextBoxRangeUpper);
      componentResourceManager.ApplyResources(this.GroupRange, "GroupRange");
      this.GroupRange.Name = "GroupRange";
      this.GroupRange.TabStop = false;
      this.GroupBox2.Controls.Add(this.Label14);
      this.GroupBox2.Controls.Add(this.ComboFilterLevel);
      componentResourceManager.ApplyResources(this.GroupBox2, "GroupBox2");
      this.GroupBox2.Name = "GroupBox2";
      this.GroupBox2.TabStop = false;
      componentResourceManager.ApplyResources(this.Label14, "Label14");
      this.Label14.Name = "Label14";
      this.ComboFilterLevel.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ComboFilterLevel.FormattingEnabled = true;
      this.ComboFilterLevel.Items.AddRange(new object[] { componentResourceManager.GetString("ComboFilterLevel.Items"), componentResourceManager.GetString("ComboFilterLevel.Items1"), componentResourceManager.GetString("ComboFilterLevel.Items2"), componentResourceManager.GetString("ComboFilterLevel.Items3"), componentResourceManager.GetString("ComboFilterLevel.Items4"), componentResourceManager.GetString("ComboFilterLevel.Items5"), componentResourceManager.GetString("ComboFilterLevel.Items6"), componentResourceManager.GetString("ComboFilterLevel.Items7"), componentResourceManager.GetString("ComboFilterLevel.Items8"), componentResourceManager.GetString("ComboFilterLevel.Items9"), componentResourceManager.GetString("ComboFilterLevel.Items10"), componentResourceManager.GetString("ComboFilterLevel.Items11"), componentResourceManager.GetString("ComboFilterLevel.Items12"), componentResourceManager.GetString("ComboFilterLevel.Items13"), componentResourceManager.GetString("ComboFilterLevel.Items14"), componentResourceManager.GetString("ComboFilterLevel.Items15"), componentResourceManager.GetString("ComboFilterLevel.Items16") });
      componentResourceManager.ApplyResources(this.ComboFilterLevel, "ComboFilterLevel");
      this.ComboFilterLevel.Name = "ComboFilterLevel";
      componentResourceManager.ApplyResources(this.TextBoxLowerRange, "TextBoxLowerRange");
      this.TextBoxLowerRange.Name = "TextBoxLowerRange";
      this.TextBoxLowerRange.Leave += new EventHandler(this.TextRangeLowerNew_Leave);
      this.TextBoxLowerRange.Validating += new CancelEventHandler(this.TextRangeLowerNew_Validating);
      componentResourceManager.ApplyResources(this.LabelSensorLimit, "LabelSensorLimit");
      this.LabelSensorLimit.Name = "LabelSensorLimit";
      componentResourceManager.ApplyResources(this.LabelRangeUpperUnit, "LabelRangeUpperUnit");
      this.LabelRangeUpperUnit.Name = "LabelRangeUpperUnit";
      componentResourceManager.ApplyResources(this.LabelRangeLowerUnit, "LabelRangeLowerUnit");
      this.LabelRangeLowerUnit.Name = "LabelRangeLowerUnit";
      componentResourceManager.ApplyResources(this.Label4, "Label4");
      this.Label4.Name = "Label4";
      componentResourceManager.ApplyResources(this.Label3, "Label3");
      this.Label3.Name = "Label3";
      componentResourceManager.ApplyResources(this.TextBoxRangeUpper, "TextBoxRangeUpper");
      this.TextBoxRangeUpper.Name = "TextBoxRangeUpper";
      this.TextBoxRangeUpper.Leave += new EventHandler(this.TextRangeUpper_Leave);
      this.TextBoxRangeUpper.Validating += new CancelEventHandler(this.TextRangeUpper_Validating);
      this.TabErrorCorrection.Controls.Add(this.GroupBoxErrorCorrectionType);
      componentResourceManager.ApplyResources(this.TabErrorCorrection, "TabErrorCorrection");
      this.TabErrorCorrection.Name = "TabErrorCorrection";
      this.TabErrorCorrection.UseVisualStyleBackColor = true;
      this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemCorrectionCorrection);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.GroupErrorCorrection);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemError);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.label17);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.labelSystemCorrection);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.label19);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSystemErrorCorrection);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.PictureBoxSystemCorrection);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.label20);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.RadioButtonSensorErrorCorrection);
      this.GroupBoxErrorCorrectionType.Controls.Add(this.PictureBox1);
      this.GroupBoxErrorCorrectionType.ForeColor = Color.Black;
      componentResourceManager.ApplyResources(this.GroupBoxErrorCorrectionType, "GroupBoxErrorCorrectionType");
      this.GroupBoxErrorCorrectionType.Name = "GroupBoxErrorCorrectionType";
      this.GroupBoxErrorCorrectionType.TabStop = false;
      componentResourceManager.ApplyResources(this.labelSystemCorrectionCorrection, "labelSystemCorrectionCorrection");
      this.labelSystemCorrectionCorrection.Name = "labelSystemCorrectionCorrection";
      this.GroupErrorCorrection.Controls.Add(this.buttonDefaultSystemValue);
      this.GroupErrorCorrection.Controls.Add(this.textBoxMeasuredValueLower);
      this.GroupErrorCorrection.Controls.Add(this.textBoxMeasuredValueUpper);
      this.GroupErrorCorrection.Controls.Add(this.LabelErrorCorrectionLowerReferenceUnit);
      this.GroupErrorCorrection.Controls.Add(this.LabelMeasureLower);
      this.GroupErrorCorrection.Controls.Add(this.TextBoxReferenceLow);
      this.GroupErrorCorrection.Controls.Add(this.LabelMeasureUpper);
      this.GroupErrorCorrection.Controls.Add(this.LabelReferensLower);
      this.GroupErrorCorrection.Controls.Add(this.LabelErrorCorrectionUpperReferenceUnit);
      this.GroupErrorCorrection.Controls.Add(this.TextBoxReferenceHigh);
      this.GroupErrorCorrection.Controls.Add(this.LabelReferensHigher);
      this.GroupErrorCorrection.Controls.Add(this.ButtonMeasureLower);
      this.GroupErrorCorrection.Controls.Add(this.ButtonMeasureUpper);
      this.GroupErrorCorrection.Controls.Add(this.CheckBoxErrorCorrection);
      this.GroupErrorCorrection.Controls.Add(this.LabelErrorLimit);
      this.GroupErrorCorrection.Controls.Add(this.LabelErrorUpperUnit);
      this.GroupErrorCorrection.Controls.Add(this.LabelErrorLowerUnit);
      this.GroupErrorCorrection.Controls.Add(this.LabelSensorUpperValue);
      this.GroupErrorCorrection.Controls.Add(this.LabelSensorLowerValue);
      this.GroupErrorCorrection.Controls.Add(this.TextErrorUpper);
      this.GroupErrorCorrection.Controls.Add(this.TextErrorLower);
      componentResourceManager.ApplyResources(this.GroupErrorCorrection, "GroupErrorCorrection");
      this.GroupErrorCorrection.Name = "GroupErrorCorrection";
      this.GroupErrorCorrection.TabStop = false;
      componentResourceManager.ApplyResources(this.buttonDefaultSystemValue, "buttonDefaultSystemValue");
      this.buttonDefaultSystemValue.Name = "buttonDefaultSystemValue";
      this.buttonDefaultSystemValue.UseVisualStyleBackColor = true;
      this.buttonDefaultSystemValue.Click += new EventHandler(this.buttonDefaultSystemValue_Click);
      componentResourceManager.ApplyResources(this.textBoxMeasuredValueLower, "textBoxMeasuredValueLower");
      this.textBoxMeasuredValueLower.Name = "textBoxMeasuredValueLower";
      componentResourceManager.ApplyResources(this.textBoxMeasuredValueUpper, "textBoxMeasuredValueUpper");
      this.textBoxMeasuredValueUpper.Name = "textBoxMeasuredValueUpper";
      componentResourceManager.ApplyResources(this.LabelErrorCorrectionLowerReferenceUnit, "LabelErrorCorrectionLowerReferenceUnit");
      this.LabelErrorCorrectionLowerReferenceUnit.Name = "LabelErrorCorrectionLowerReferenceUnit";
      componentResourceManager.ApplyResources(this.LabelMeasureLower, "LabelMeasureLower");
      this.LabelMeasureLower.Name = "LabelMeasureLower";
      componentResourceManager.ApplyResources(this.TextBoxReferenceLow, "TextBoxReferenceLow");
      this.TextBoxReferenceLow.Name = "TextBoxReferenceLow";
      componentResourceManager.ApplyResources(this.LabelMeasureUpper, "LabelMeasureUpper");
      this.LabelMeasureUpper.Name = "LabelMeasureUpper";
      componentResourceManager.ApplyResources(this.LabelReferensLower, "LabelReferensLower");
      this.LabelReferensLower.Name = "LabelReferensLower";
      componentResourceManager.ApplyResources(this.LabelErrorCorrectionUpperReferenceUnit, "LabelErrorCorrectionUpperReferenceUnit");
      this.LabelErrorCorrectionUpperReferenceUnit.Name = "LabelErrorCorrectionUpperReferenceUnit";
      componentResourceManager.ApplyResources(this.TextBoxReferenceHigh, "TextBoxReferenceHigh");
      this.TextBoxReferenceHigh.Name = "TextBoxReferenceHigh";
      componentResourceManager.ApplyResources(this.LabelReferensHigher, "LabelReferensHigher");
      this.LabelReferensHigher.Name = "LabelReferensHigher";
      componentResourceManager.ApplyResources(this.ButtonMeasureLower, "ButtonMeasureLower");
      this.ButtonMeasureLower.Name = "ButtonMeasureLower";
      this.ButtonMeasureLower.UseVisualStyleBackColor = true;
      this.ButtonMeasureLower.Click += new EventHandler(this.ButtonMeasureLower_Click);
      componentResourceManager.ApplyResources(this.ButtonMeasureUpper, "ButtonMeasureUpper");
      this.ButtonMeasureUpper.Name = "ButtonMeasureUpper";
      this.ButtonMeasureUpper.UseVisualStyleBackColor = true;
      this.ButtonMeasureUpper.Click += new EventHandler(this.ButtonMeasureUpper_Click);
      componentResourceManager.ApplyResources(this.CheckBoxErrorCorrection, "CheckBoxErrorCorrection");
      this.CheckBoxErrorCorrection.Name = "CheckBoxErrorCorrection";
      this.CheckBoxErrorCorrection.UseVisualStyleBackColor = true;
      this.CheckBoxErrorCorrection.CheckedChanged += new EventHandler(this.CheckBoxErrorCorrection_CheckedChanged_1);
      componentResourceManager.ApplyResources(this.LabelErrorLimit, "LabelErrorLimit");
      this.LabelErrorLimit.Name = "LabelErrorLimit";
      componentResourceManager.ApplyResources(this.LabelErrorUpperUnit, "LabelErrorUpperUnit");
      this.LabelErrorUpperUnit.Name = "LabelErrorUpperUnit";
      componentResourceManager.ApplyResources(this.LabelErrorLowerUnit, "LabelErrorLowerUnit");
      this.LabelErrorLowerUnit.Name = "LabelErrorLowerUnit";
      componentResourceManager.ApplyResources(this.LabelSensorUpperValue, "LabelSensorUpperValue");
      this.LabelSensorUpperValue.Name = "LabelSensorUpperValue";
      componentResourceManager.ApplyResources(this.LabelSensorLowerValue, "LabelSensorLowerValue");
      this.LabelSensorLowerValue.Name = "LabelSensorLowerValue";
      componentResourceManager.ApplyResources(this.TextErrorUpper, "TextErrorUpper");
      this.TextErrorUpper.Name = "TextErrorUpper";
      this.TextErrorUpper.Leave += new EventHandler(this.TextError_Leave);
      this.TextErrorUpper.Validating += new CancelEventHandler(this.TextError_Validating);
      componentResourceManager.ApplyResources(this.TextErrorLower, "TextErrorLower");
      this.TextErrorLower.Name = "TextErrorLower";
      this.TextErrorLower.Leave += new EventHandler(this.TextError_Leave);
      this.TextErrorLower.Validating += new CancelEventHandler(this.TextError_Validating);
      componentResourceManager.ApplyResources(this.labelSystemError, "labelSystemError");
      this.labelSystemError.Name = "labelSystemError";
      componentResourceManager.ApplyResources(this.label17, "label17");
      this.label17.Name = "label17";
      componentResourceManager.ApplyResources(this.labelSystemCorrection, "labelSystemCorrection");
      this.labelSystemCorrection.Name = "labelSystemCorrection";
      componentResourceManager.ApplyResources(this.label19, "label19");
      this.label19.Name = "label19";
      componentResourceManager.ApplyResources(this.RadioButtonSystemErrorCorrection, "RadioButtonSystemErrorCorrection");
      this.RadioButtonSystemErrorCorrection.Name = "RadioButtonSystemErrorCorrection";
      this.RadioButtonSystemErrorCorrection.UseVisualStyleBackColor = true;
      this.RadioButtonSystemErrorCorrection.CheckedChanged += new EventHandler(this.RadioButtonSystemErrorCorrection_CheckedChanged);
      componentResourceManager.ApplyResources(this.PictureBoxSystemCorrection, "PictureBoxSystemCorrection");
      this.PictureBoxSystemCorrection.Image = My.Resources.Resources.SystemErrorC520;
      this.PictureBoxSystemCorrection.Name = "PictureBoxSystemCorrection";
      this.PictureBoxSystemCorrection.TabStop = false;
      componentResourceManager.ApplyResources(this.label20, "label20");
      this.label20.Name = "label20";
      componentResourceManager.ApplyResources(this.RadioButtonSensorErrorCorrection, "RadioButtonSensorErrorCorrection");
      this.RadioButtonSensorErrorCorrection.Checked = true;
      this.RadioButtonSensorErrorCorrection.Name = "RadioButtonSensorErrorCorrection";
      this.RadioButtonSensorErrorCorrection.TabStop = true;
      this.RadioButtonSensorErrorCorrection.UseVisualStyleBackColor = true;
      this.RadioButtonSensorErrorCorrection.CheckedChanged += new EventHandler(this.RadioButtonSensorErrorCorrection_CheckedChanged);
      componentResourceManager.ApplyResources(this.PictureBox1, "PictureBox1");
      this.PictureBox1.Image = My.Resources.Resources.SensorError;
      this.PictureBox1.Name = "PictureBox1";
      this.PictureBox1.TabStop = false;
      this.TabLogAndSimulation.Controls.Add(this.groupBoxMonitor);
      this.TabLogAndSimulation.Controls.Add(this.groupBoxSimulation);
      componentResourceManager.ApplyResources(this.TabLogAndSimulation, "TabLogAndSimulation");
      this.TabLogAndSimulation.Name = "TabLogAndSimulation";
      this.TabLogAndSimulation.UseVisualStyleBackColor = true;
      this.groupBoxMonitor.Controls.Add(this.progressBarLogToFile);
      this.groupBoxMonitor.Controls.Add(this.progressBarLog);
      this.groupBoxMonitor.Controls.Add(this.textBoxMonitorSensorStatus);
      this.groupBoxMonitor.Controls.Add(this.label7);
      this.groupBoxMonitor.Controls.Add(this.label29);
      this.groupBoxMonitor.Controls.Add(this.labelLogTemperature);
      this.groupBoxMonitor.Controls.Add(this.label27);
      this.groupBoxMonitor.Controls.Add(this.label25);
      this.groupBoxMonitor.Controls.Add(this.label24);
      this.groupBoxMonitor.Controls.Add(this.textBoxSampling);
      this.groupBoxMonitor.Controls.Add(this.textBoxMonitor202CurrentLoop);
      this.groupBoxMonitor.Controls.Add(this.textBoxMonitor202Temperature);
      this.groupBoxMonitor.Controls.Add(this.label23);
      this.groupBoxMonitor.Controls.Add(this.label21);
      this.groupBoxMonitor.Controls.Add(this.buttonSave202Samples);
      this.groupBoxMonitor.Controls.Add(this.buttonStopMonitor);
      this.groupBoxMonitor.Controls.Add(this.buttonStartMonitor);
      componentResourceManager.ApplyResources(this.groupBoxMonitor, "groupBoxMonitor");
      this.groupBoxMonitor.Name = "groupBoxMonitor";
      this.groupBoxMonitor.TabStop = false;
      componentResourceManager.ApplyResources(this.progressBarLogToFile, "progressBarLogToFile");
      this.progressBarLogToFile.Name = "progressBarLogToFile";
      this.progressBarLogToFile.Step = 1;
      this.progressBarLogToFile.Style = ProgressBarStyle.Marquee;
      componentResourceManager.ApplyResources(this.progressBarLog, "progressBarLog");
      this.progressBarLog.Name = "progressBarLog";
      this.progressBarLog.Step = 1;
      this.progressBarLog.Style = ProgressBarStyle.Marquee;
      componentResourceManager.ApplyResources(this.textBoxMonitorSensorStatus, "textBoxMonitorSensorStatus");
      this.textBoxMonitorSensorStatus.Name = "textBoxMonitorSensorStatus";
      this.textBoxMonitorSensorStatus.TabStop = false;
      componentResourceManager.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      componentResourceManager.ApplyResources(this.label29, "label29");
      this.label29.Name = "label29";
      componentResourceManager.ApplyResources(this.labelLogTemperature, "labelLogTemperature");
      this.labelLogTemperature.Name = "labelLogTemperature";
      componentResourceManager.ApplyResources(this.label27, "label27");
      this.label27.Name = "label27";
      componentResourceManager.ApplyResources(this.label25, "label25");
      this.label25.Name = "label25";
      componentResourceManager.ApplyResources(this.label24, "label24");
      this.label24.Name = "label24";
      componentResourceManager.ApplyResources(this.textBoxSampling, "textBoxSampling");
      this.textBoxSampling.Name = "textBoxSampling";
      componentResourceManager.ApplyResources(this.textBoxMonitor202CurrentLoop, "textBoxMonitor202CurrentLoop");
      this.textBoxMonitor202CurrentLoop.Name = "textBoxMonitor202CurrentLoop";
      this.textBoxMonitor202CurrentLoop.TabStop = false;
      componentResourceManager.ApplyResources(this.textBoxMonitor202Temperature, "textBoxMonitor202Temperature");
      this.textBoxMonitor202Temperature.Name = "textBoxMonitor202Temperature";
      this.textBoxMonitor202Temperature.TabStop = false;
      componentResourceManager.ApplyResources(this.label23, "label23");
      this.label23.Name = "label23";
      componentResourceManager.ApplyResources(this.label21, "label21");
      this.label21.Name = "label21";
      componentResourceManager.ApplyResources(this.buttonSave202Samples, "buttonSave202Samples");
      this.buttonSave202Samples.Name = "buttonSave202Samples";
      this.buttonSave202Samples.UseVisualStyleBackColor = true;
      this.buttonSave202Samples.Click += new EventHandler(this.buttonSave202Samples_Click);
      componentResourceManager.ApplyResources(this.buttonStopMonitor, "buttonStopMonitor");
      this.buttonStopMonitor.Name = "buttonStopMonitor";
      this.buttonStopMonitor.UseVisualStyleBackColor = true;
      this.buttonStopMonitor.Click += new EventHandler(this.buttonStopMonitor_Click);
      componentResourceManager.ApplyResources(this.buttonStartMonitor, "buttonStartMonitor");
      this.buttonStartMonitor.Name = "buttonStartMonitor";
      this.buttonStartMonitor.UseVisualStyleBackColor = true;
      this.buttonStartMonitor.Click += new EventHandler(this.buttonStartMonitor_Click);
      this.groupBoxSimulation.Controls.Add(this.label15);
      this.groupBoxSimulation.Controls.Add(this.label2);
      this.groupBoxSimulation.Controls.Add(this.labelSimulationSpann);
      this.groupBoxSimulation.Controls.Add(this.labelSimulationCurrent);
      this.groupBoxSimulation.Controls.Add(this.textBoxSimulationCurrent);
      this.groupBoxSimulation.Controls.Add(this.buttonStopSimulation);
      this.groupBoxSimulation.Controls.Add(this.buttonStartSimulation);
      componentResourceManager.ApplyResources(this.groupBoxSimulation, "groupBoxSimulation");
      this.groupBoxSimulation.Name = "groupBoxSimulation";
      this.groupBoxSimulation.TabStop = false;
      componentResourceManager.ApplyResources(this.label15, "label15");
      this.label15.Name = "label15";
      componentResourceManager.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      componentResourceManager.ApplyResources(this.labelSimulationSpann, "labelSimulationSpann");
      this.labelSimulationSpann.Name = "labelSimulationSpann";
      componentResourceManager.ApplyResources(this.labelSimulationCurrent, "labelSimulationCurrent");
      this.labelSimulationCurrent.Name = "labelSimulationCurrent";
      componentResourceManager.ApplyResources(this.textBoxSimulationCurrent, "textBoxSimulationCurrent");
      this.textBoxSimulationCurrent.Name = "textBoxSimulationCurrent";
      this.textBoxSimulationCurrent.Leave += new EventHandler(this.textBoxSimulationCurrent_Leave);
      this.textBoxSimulationCurrent.Validating += new CancelEventHandler(this.textBoxSimulationCurrent_Validating);
      componentResourceManager.ApplyResources(this.buttonStopSimulation, "buttonStopSimulation");
      this.buttonStopSimulation.Name = "buttonStopSimulation";
      this.buttonStopSimulation.UseVisualStyleBackColor = true;
      this.buttonStopSimulation.Click += new EventHandler(this.buttonStopSimulation_Click);
      componentResourceManager.ApplyResources(this.buttonStartSimulation, "buttonStartSimulation");
      this.buttonStartSimulation.Name = "buttonStartSimulation";
      this.buttonStartSimulation.UseVisualStyleBackColor = true;
      this.buttonStartSimulation.Click += new EventHandler(this.buttonStartSimulation_Click);
      componentResourceManager.ApplyResources(this.labelTranmitterName, "labelTranmitterName");
      this.labelTranmitterName.Name = "labelTranmitterName";
      componentResourceManager.ApplyResources(this, "$this");
      base.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.labelTranmitterName);
      this.Controls.Add(this.GroupSensorShort);
      this.Controls.Add(this.TabControl);
      this.IsValidationOk = true;
      base.Name = "Form_202";
      base.Load += new EventHandler(this.Form202_Load);
      base.Leave += new EventHandler(this.Form_202_Leave);
      this.GroupSensorShort.ResumeLayout(false);
      this.GroupSensorShort.PerformLayout();
      this.TabControl.ResumeLayout(false);
      this.TabPageConfiguration.ResumeLayout(false);
      this.GroupBox1.ResumeLayout(false);
      this.GroupBox1.PerformLayout();
      this.GroupErrorMonitoring.ResumeLayout(false);
      this.GroupSensorBreak.ResumeLayout(false);
      this.GroupSensorBreak.PerformLayout();
      this.GroupCustom.ResumeLayout(false);
      this.GroupCustom.PerformLayout();
      this.GroupRange.ResumeLayout(false);
      this.GroupRange.PerformLayout();
      this.GroupBox2.ResumeLayout(false);
      this.GroupBox2.PerformLayout();
      this.TabErrorCorrection.ResumeLayout(false);
      this.GroupBoxErrorCorrectionType.ResumeLayout(false);
      this.GroupBoxErrorCorrectionType.PerformLayout();
      this.GroupErrorCorrection.ResumeLayout(false);
      this.GroupErrorCorrection.PerformLayout();
      ((ISupportInitialize)this.PictureBoxSystemCorrection).EndInit();
      ((ISupportInitialize)this.PictureBox1).EndInit();
      this.TabLogAndSimulation.ResumeLayout(false);
      this.groupBoxMonitor.ResumeLayout(false);
      this.groupBoxMonitor.PerformLayout();
      this.groupBoxSimulation.ResumeLayout(false);
      this.groupBoxSimulation.PerformLayout();
      base.ResumeLayout(false);
      base.PerformLayout();
    }
  }
}
