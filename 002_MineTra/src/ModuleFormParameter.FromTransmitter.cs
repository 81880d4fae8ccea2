/*
 * Copies a C220 transmitter's parameter values, held in the ModuleUser and ModuleFactory parameter
 * objects, into the shared ModuleC220Globals.UserConfigurationReadWrite configuration and into the
 * two parameter grids of FormParameter. DeviceParametersToPc first empties both custom
 * linearisation tables and their grids. It then builds each channel in one of two ways: as a
 * CustomSensor filled from the P19xx or P29xx table points, or as a standard sensor taken from a
 * Transmitter220 built from sensor codes. After the channels, it maps the general P0xxx, P1xxx and
 * P2xxx codes onto configuration fields, one try block per setting. A failure inside those try
 * blocks is reported and the method moves on to the next block.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;

namespace MineTra
{
    /// <summary>
    /// Module
    /// </summary>
    internal sealed partial class ModuleFormParameter
    {

        /// <summary>
        /// Rebuilds UserConfigurationReadWrite, both linearisation lists and both grids from the
        /// parameter values already loaded in ModuleUser and ModuleFactory. The return value is
        /// true on every path, because functionReturnValue is set to true once and never changed.
        /// Callers therefore learn of problems only through message boxes or
        /// Module220Global.StationErrString. The steps run in a fixed order: resets, channel 1,
        /// channel 2, then the general settings. Later blocks read parameter values that earlier
        /// blocks may rewrite, such as P0508 and P1005.
        /// </summary>
        public static bool DeviceParametersToPc()
        {
            // pSensor_1 and pSensor_2 hold the sensor codes returned by DefineTransmitterSensor.
            // In the standard-sensor paths both codes are computed every time, because the
            // Transmitter220 constructor takes both, even when only one channel is copied from it.
            Boolean functionReturnValue = false;
            int pSensor_1 = 0;
            int pSensor_2 = 0;
            functionReturnValue = true;

            // Clears everything this method may rebuild before either channel is processed. If a
            // channel does not take the user-linearisation path, its CustomerLinTabel flag stays
            // false and its list, command table and grid stay empty when the method returns. This
            // holds even when the previous call had filled them.
            CustomerLinTabel_1 = false;
            CustomerLinTabel_2 = false;
            LinTabelArray_1.Clear();
            LinTabelArray_2.Clear();
            TabelCommand_1.Clear();
            TabelCommand_2.Clear();
            FormParameter.Default.DataGridViewParameters_1.Rows.Clear();
            FormParameter.Default.DataGridViewParameters_2.Rows.Clear();



            // Control User lin 
            if (FormParameter.Default.CheckBoxUserLinCh1.Checked && (Convert.ToUInt32(ModuleUser.PC_P1001.Value) != UInt32.MaxValue) && (Convert.ToInt32(ModuleUser.PC_P1901.Value) < 55))
            {
                // Runs only when the channel 1 user-linearisation box is ticked, P1001 is not
                // UInt32.MaxValue, and P1901 is below 55. The bound on P1901 keeps every point
                // index built below at one or two digits, so the Substring padding never gets a
                // negative length. When any of the three conditions fails, the else branch builds
                // a standard channel 1 sensor instead.
                var UserPointer = new CustomSensor();
                // The result of GetParameter("P1002") is not used here. PC_P1002.Value is then
                // replaced by P1902's value, and the four combo setters and AnswerText are all
                // driven from that replaced value.
                GetParameter("P1002");
                ModuleUser.PC_P1002.Value = ModuleUser.PC_P1902.Value;
                AnswerText.Text = ModuleUser.PC_P1002.StringValue;
                SetComboGain_32(ModuleUser.PC_P1002);
                SetComboConnection_32(ModuleUser.PC_P1002);
                SetComboSensor_32(ModuleUser.PC_P1002);
                SetUserLin_32(ModuleUser.PC_P1002);
                // These texts are read after the four setter calls, so whatever those calls put
                // into the channel 1 combo boxes decides the wiring. Only "RTD ULIN" and
                // "Resistance" change ConnectionSensor1. Any other sensor text leaves the wire
                // count and lead resistance as they were before this call.
                if ((FormParameter.Default.ComboBoxSensor_CH1_32.Text == "RTD ULIN") || (FormParameter.Default.ComboBoxSensor_CH1_32.Text == "Resistance"))
                {
                    switch (FormParameter.Default.ComboBoxConnection_CH1_32.Text)
                    {
                        case "Two Wire":

                            // Two-wire is the only connection that takes a lead resistance. It
                            // reads it from P1003 as a decimal, while the three- and four-wire
                            // cases force it to zero.
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires = 2;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.WireResistance = Convert.ToDecimal(ModuleUser.PC_P1003.Value);
                            break;

                        case "Three Wire":

                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires = 3;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.WireResistance = 0;
                            break;

                        case "Four Wire":

                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires = 4;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.WireResistance = 0;
                            break;

                        default:

                            // An unrecognised connection text falls back to three wires with no
                            // lead resistance. The only trace of this is a console line; no dialog
                            // is shown and StationErrString is not set.
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires = 3;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.WireResistance = 0;
                            System.Console.WriteLine("Error in connection channel 1 Custom design");
                            break;
                    }
                }


                try
                {
                    // The code returned for the sensor combo text selects the output type of the
                    // custom sensor. Codes 1, 2 and 256 give Voltage, and 5 and 512 give
                    // Resistance. Any other code is reported and Output is not assigned, so the
                    // unit label chosen further down depends on whatever the new CustomSensor
                    // starts with.
                    pSensor_1 = DefineTransmitterSensor(FormParameter.Default.ComboBoxSensor_CH1_32.Text);
                    switch (pSensor_1)
                    {
                        case 1:
                            UserPointer.Output = OutputType.Voltage;
                            break;
                        case 2:
                            UserPointer.Output = OutputType.Voltage;
                            break;
                        case 5:
                            UserPointer.Output = OutputType.Resistance;
                            break;
                        case 512:
                            UserPointer.Output = OutputType.Resistance;
                            break;
                        case 256:
                            UserPointer.Output = OutputType.Voltage;
                            break;
                        default:
                            // This is the reporting rule used by every handler in the method.
                            // During interactive use a dialog is shown. When
                            // AutoProductionCalibration is set, the text is stored in
                            // StationErrString instead. Each stored error overwrites the previous
                            // one, so after the call only the last reported problem remains there.
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Internal Error Type not defined as Custom sensor channel 1 in DeviceParametersToPc");
                            }
                            else
                            {

                                Module220Global.StationErrString = "Internal Error Type not defined as Custom sensor channel 1 in DeviceParametersToPc";
                            }
                            break;
                    }

                    int i = 4;
                    int rawVal = 0;
                    int adjVal = 0;
                    UInt16 gainVal = 0;
                    // Each table entry is a four-element decimal array in the order raw, adjusted,
                    // gain, exponent. The grid filling, the limit calculation and the channel 2
                    // copy of this code all index into it by those positions.
                    UserPointer.DataPoints = new List<decimal[]>();
                    // Reads the points P1904 up to P19 followed by (P1901 − 1). For example, P1901
                    // = 10 reads P1904 to P1909, six points. A P1901 of 4 or less reads nothing
                    // and leaves the table empty, and then every limit block below fails on index
                    // 0 and reports "Tabellength= 0".
                    for (i = 4; i <= Convert.ToInt32(ModuleUser.PC_P1901.Value) - 1; i++)
                    {
                        decimal[] dpVal = null;
                        // The padding prefixes a single-digit index with "0": i = 4 gives
                        // "00".Substring(0, 1) = "0" and so "P1904", while i = 12 gives an empty
                        // prefix and "P1912". If GetParameter returns something that is not a
                        // OneTabelPoint, the cast throws and the catch below reports it. Points
                        // added before the failure stay in DataPoints.
                        OneTabelPoint temp = (OneTabelPoint)GetParameter("P19" + "00".Substring(0, 2 - i.ToString().Length) + i.ToString());
                        rawVal = temp.MW_Raw;
                        adjVal = temp.MW_Adjust;
                        gainVal = temp.MW_Gain;
                        // The exponent comes from the single parameter P1903, so every point in
                        // the table carries the same fourth value.
                        dpVal = new decimal[] { rawVal, adjVal, gainVal, Convert.ToDecimal(ModuleUser.PC_P1903.Value) };
                        UserPointer.DataPoints.Add(dpVal);
                    }

                    // After the loop, i equals P1901. These two decrements bring it down to P1901
                    // - 2. Point names below are built from ii instead.
                    i = i - 1;

                    // The list and the grid rows are rebuilt from DataPoints in the loop below, so
                    // their order matches the order in which the points were read.
                    LinTabelArray_1.Clear();
                    DataGridViewRowCollection Rows = FormParameter.Default.DataGridViewParameters_1.Rows;
                    Rows.Clear();
                    // DoEvents processes pending window messages so the cleared grid is redrawn
                    // before the new rows are added.
                    new WindowsFormsApplicationBase().DoEvents();
                    // The header texts are rewritten on every call. Column 4 gets an empty header
                    // and receives a constant 0 in every row.
                    FormParameter.Default.DataGridViewParameters_1.Columns[0].HeaderText = "Read Sensor In Ch.1";
                    FormParameter.Default.DataGridViewParameters_1.Columns[1].HeaderText = "Read Sensor Out Ch.1";
                    FormParameter.Default.DataGridViewParameters_1.Columns[2].HeaderText = "Read Gain Ch.1";
                    FormParameter.Default.DataGridViewParameters_1.Columns[3].HeaderText = "Exponent";
                    FormParameter.Default.DataGridViewParameters_1.Columns[4].HeaderText = "";
                    // ii starts at 4, the same first index the reading loop used. The names
                    // rebuilt below therefore line up with the parameters that were read: the
                    // first DataPoints entry becomes P1904, the second P1905, and so on.
                    int ii = 4;
                    String customPointC12 = "";

                    i = i - 1;

                    // Each entry produces exactly one grid row and one OneTabelPoint. The flag
                    // below becomes true only if at least one entry exists.
                    foreach (decimal[] DP in UserPointer.DataPoints)
                    {
                        var row = new DataGridViewRow();
                        var tmpCell = new DataGridViewTextBoxCell();
                        int mDP = 0;

                        // Cell 0 shows the adjusted value cast to int, cell 1 the raw value, cell
                        // 2 the gain and cell 3 the exponent. Since the adjusted value came from
                        // an int field, the cast returns it unchanged.
                        mDP = (int)DP[1];
                        tmpCell.Value = mDP;
                        row.Cells.Add(tmpCell);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = DP[0];
                        row.Cells.Add(tmpCell);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = DP[2];
                        row.Cells.Add(tmpCell);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = DP[3];
                        row.Cells.Add(tmpCell);

                        // Builds a five-character name from a base of "P1900". For ii = 12: "P19" +
                        // "12" = "P1912". For ii = 7: "P190" + "7" = "P1907".
                        customPointC12 = "P1900".Substring(0, 5 - ii.ToString().Length) + ii.ToString();
                        // The casts turn the decimals back into the int and UInt16 types they were
                        // read as, so nothing is rounded. The same name and values go both into
                        // LinTabelArray_1 and to UpdateTabel_Point.
                        LinTabelArray_1.Add(new OneTabelPoint(customPointC12, (int)DP[0], (int)DP[1], (UInt16)DP[2]));
                        UpdateTabel_Point(customPointC12, (int)DP[0], (int)DP[1], (UInt16)DP[2]);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = 0;
                        row.Cells.Add(tmpCell);

                        ii += 1;
                        Rows.Add(row);
                        CustomerLinTabel_1 = true;
                    }

                    new WindowsFormsApplicationBase().DoEvents();

                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in LinTable 1 /DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Error in LinTable 1 /DeviceParametersToPc";
                    }
                }




                // pDP is the number of points actually read. The limit blocks use pDP − 1 as the
                // index of the last point, and the error texts show it as "Tabellength".
                object pDP = UserPointer.DataPoints.Count;
                object unitDP = "";

                // An Output whose integer value is 0 is labelled "Ω", and Voltage is labelled
                // "mV". Any other output type is reported and leaves unitDP as an empty string,
                // which is still passed to PhysicalQuantity below.
                if ((int)UserPointer.Output == 0)
                {
                    unitDP = "Ω";
                }
                else if (UserPointer.Output == OutputType.Voltage)
                {
                    unitDP = "mV";
                }
                else if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in LinTable 1 OutputType must be Resistance or Voltage / DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in LinTable 1 OutputType must be Resistance or Voltage / DeviceParametersToPc";
                }

                try
                {
                    // P1102 selects how the table's adjusted values are read. The codes 35, 32, 33
                    // and 3 mean temperature, displayed in K, °C, °F and "R" respectively. A code
                    // of 4 matches no branch, so Input and the limits are left alone. Codes above
                    // 4 use a general unit. Codes 0 to 2 are reported and P1102 is reset. If the
                    // UInt16 cast itself throws, the outer catch reports it and resets P1102.
                    if (((UInt16)ModuleUser.PC_P1102.Value == 35))
                    {
                        try
                        {
                            UserPointer.Input = InputType.Temperature;
                            // This writes an application-wide setting. When channel 2 also takes a
                            // temperature branch later in the same call, channel 2's unit is the
                            // value that remains.
                            MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "K";

                            // The limits come from the adjusted value of the first point and of
                            // the last point, divided by 100 and built in kelvin. For example, an
                            // adjusted value of 29315 becomes 293.15 K. The points are not sorted,
                            // so the minimum and maximum depend on the order in which the table
                            // was read.
                            UserPointer.MinLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[0][1] / 100), TemperatureUnit.K);
                            UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }


                        try
                        {
                            // The output range comes from the raw values divided by 1000, labelled
                            // with unitDP. For example, a raw value of 138500 gives 138.5. This is
                            // a separate try block, so the output range is still attempted when
                            // the limits above fail.
                            UserPointer.MinOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][0] / 1000), unitDP);
                            UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }

                    }

                    else if (((UInt16)ModuleUser.PC_P1102.Value == 32))
                    {
                        try
                        {
                            UserPointer.Input = InputType.Temperature;
                            // This branch differs from the K branch only in the unit it saves for
                            // display. The limits are still built in kelvin from the adjusted
                            // value divided by 100.
                            MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";

                            UserPointer.MinLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[0][1] / 100), TemperatureUnit.K);
                            UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }

                        try
                        {
                            UserPointer.MinOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][0] / 1000), unitDP);
                            UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }

                    }

                    else if (((UInt16)ModuleUser.PC_P1102.Value == 33))
                    {
                        try
                        {
                            UserPointer.Input = InputType.Temperature;
                            // This branch also builds its limits in kelvin. For the minimum it
                            // passes the decimal quotient without Convert.ToDecimal, which gives
                            // the same value.
                            MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°F";

                            UserPointer.MinLimit = new AbsoluteTemperature(UserPointer.DataPoints[0][1] / 100, TemperatureUnit.K);
                            UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }

                        try
                        {
                            UserPointer.MinOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][0] / 1000), unitDP);
                            UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }

                    }

                    else if (((UInt16)ModuleUser.PC_P1102.Value == 3))
                    {
                        try
                        {
                            UserPointer.Input = InputType.Temperature;
                            // The display unit saved here is "R". As in the other temperature
                            // branches, the limits are kelvin values taken from the adjusted
                            // points divided by 100.
                            MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "R";

                            UserPointer.MinLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[0][1] / 100), TemperatureUnit.K);
                            UserPointer.MaxLimit = new AbsoluteTemperature((UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }

                        try
                        {
                            UserPointer.MinOutput = new PhysicalQuantity(UserPointer.DataPoints[0][0] / 1000, unitDP);
                            UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);
                        }
                        catch (Exception)
                        {
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                            }
                            else
                            {

                                Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                            }
                        }
                    }
                    else if ((UInt16)ModuleUser.PC_P1102.Value != 4)
                    {
                        // For codes above 4, the channel input becomes Other, with a Unit built
                        // from the code and the name that ModuleC220Globals.UnitName gives for it.
                        // Here the limits divide the adjusted values by 1000, not 100. For
                        // example, an adjusted value of 2500 gives a limit of 2.5 in that unit.
                        if (Convert.ToInt32(ModuleUser.PC_P1102.Value) > 4)
                        {
                            try
                            {
                                UserPointer.Input = InputType.Other;
                                Unit tempUnit = new Unit(Convert.ToInt32(ModuleUser.PC_P1102.Value), ModuleC220Globals.UnitName(Convert.ToInt32(ModuleUser.PC_P1102.Value)));
                                UserPointer.MeasurementUnit = tempUnit;


                                UserPointer.MinLimit = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][1] / 1000), tempUnit);
                                UserPointer.MaxLimit = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 1000), tempUnit);
                            }
                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                                }
                            }


                            try
                            {
                                UserPointer.MinOutput = new PhysicalQuantity(UserPointer.DataPoints[0][0] / 1000, unitDP);
                                UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);
                            }
                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min limits P1102= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                                }
                            }

                        }

                        else
                        {
                            // This branch is reached only for the codes 0, 1 and 2, since 3 and 4
                            // were handled earlier. After reporting, P1102 is reset to
                            // InputType.Temperature and no limits or output range are set.
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Intenal error Output PC_P1102.Value Output Unit is  not defined in DeviceParametersToPc");
                            }
                            else
                            {

                                Module220Global.StationErrString = "Intenal error Output PC_P1102.Value Output Unit is  not defined in DeviceParametersToPc";
                            }
                            ModuleUser.PC_P1102.Value = InputType.Temperature;
                        }
                    }

                }
                catch (Exception)
                {
                    // This handler catches failures outside the inner try blocks, such as the
                    // UInt16 cast on P1102. Like the branch for undefined codes, it resets P1102
                    // to InputType.Temperature after reporting.
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in Parameter PC_P1102 /DeviceParametersToPc /Value= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP);
                    }
                    else
                    {

                        Module220Global.StationErrString = "Error in Parameter PC_P1102 /DeviceParametersToPc /Value= " + ModuleUser.PC_P1102.Value + " Tabellength= " + pDP;
                    }
                    ModuleUser.PC_P1102.Value = InputType.Temperature;
                }

                // The CustomSensor is stored as Channel1 even when some earlier step failed. In
                // that case it may have no limits, no output range or an empty table.
                ModuleC220Globals.UserConfigurationReadWrite.Channel1 = UserPointer;
            }
            else
            {
                // Standard channel 1 path. Each channel's sensor code comes from its combo text.
                // "PtX" is turned into the Name of a PtX built with PtX_10_1000_NO and R0 taken
                // from P1008. "High Voltage" is looked up as "Voltage". Any other text is passed
                // through as it is.
                if (FormParameter.Default.ComboBoxSensor_CH1_32.Text == "PtX")
                {
                    var sensor = new PtX
                    {
                        Number = SensorNumber220.PtX_10_1000_NO,
                        RZero = Convert.ToDecimal(ModuleUser.PC_P1008.Value)
                    };
                    pSensor_1 = DefineTransmitterSensor(sensor.Name);
                }
                else if (FormParameter.Default.ComboBoxSensor_CH1_32.Text == "High Voltage")
                {
                    pSensor_1 = DefineTransmitterSensor("Voltage");
                }
                else
                {
                    pSensor_1 = DefineTransmitterSensor(FormParameter.Default.ComboBoxSensor_CH1_32.Text);
                }

                if (FormParameter.Default.ComboBoxSensor_CH2_32.Text == "PtX")
                {
                    var sensor = new PtX
                    {
                        Number = SensorNumber220.PtX_10_1000_NO,
                        RZero = Convert.ToDecimal(ModuleUser.PC_P2008.Value)
                    };
                    pSensor_2 = DefineTransmitterSensor(sensor.Name);
                }
                else if (FormParameter.Default.ComboBoxSensor_CH2_32.Text == "High Voltage")
                {
                    pSensor_2 = DefineTransmitterSensor("Voltage");
                }
                else
                {
                    pSensor_2 = DefineTransmitterSensor(FormParameter.Default.ComboBoxSensor_CH2_32.Text);
                }

                // The transmitter is built with both sensor codes, but this branch copies only its
                // channel 1 sensor and connection. Channel 2 is decided in the second half of the
                // method.
                var newTransmitter = new Transmitter220("C220", pSensor_1, pSensor_2);
                // The wire count from the channel 1 connection combo is applied only when the
                // transmitter produced a channel 1 sensor. The connection object is copied in
                // either case.
                if (newTransmitter.Channel1 != null) 
                {
                    newTransmitter.ConnectionSensor1.Wires = DefinePcConnection(FormParameter.Default.ComboBoxConnection_CH1_32.Text);
                }

                ModuleC220Globals.UserConfigurationReadWrite.Channel1 = newTransmitter.Channel1;
                ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1 = newTransmitter.ConnectionSensor1;
                // With two wires, the P1003 lead resistance is stored twice: as the decimal
                // WireResistance on the connection and as the Int64 WireResistanceSensor1mOhm. For
                // three or four wires, both keep whatever the new transmitter supplied.
                if (ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.Wires == 2) 
                {
                    ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor1.WireResistance = Convert.ToDecimal(ModuleUser.PC_P1003.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.WireResistanceSensor1mOhm = Convert.ToInt64(ModuleUser.PC_P1003.Value);    
                } 

                // The cast below expects every channel whose Name contains "PtX" to be a PtX
                // instance. R0 is then set again on the stored channel from P1008, so that the
                // configured value is the one the channel carries.
                if (ModuleC220Globals.UserConfigurationReadWrite.Channel1 != null && ModuleC220Globals.UserConfigurationReadWrite.Channel1.Name.Contains("PtX"))
                {
                    var PtXChannel = new PtX();
                    PtXChannel = (PtX)ModuleC220Globals.UserConfigurationReadWrite.Channel1;
                    PtXChannel.RZero = Convert.ToDecimal(ModuleUser.PC_P1008.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.Channel1 = PtXChannel;
                }

            }


            // Control User lin 2
            if (FormParameter.Default.CheckBoxUserLinCh2.Checked && (Convert.ToUInt32(ModuleUser.PC_P2001.Value) != UInt32.MaxValue) && (Convert.ToInt32(ModuleUser.PC_P2901.Value) < 55))
            {
                // Channel 2 follows the channel 1 steps using the P2xxx parameters: P2001 and
                // P2901 in the entry condition, P2902 for the mode, P2003 for lead resistance,
                // P2903 for the exponent and P2102 for the unit. Its results go into
                // LinTabelArray_2, DataGridViewParameters_2, CustomerLinTabel_2 and Channel2.
                CustomSensor UserPointer = new CustomSensor();
                GetParameter("P2002");
                // As for channel 1, the value read by GetParameter is replaced by P2902's value
                // before the same _32 setters are called with it. The channel 2 combo texts
                // checked below therefore reflect P2902.
                ModuleUser.PC_P2002.Value = ModuleUser.PC_P2902.Value;

                AnswerText.Text = ModuleUser.PC_P2002.StringValue;
                SetComboGain_32(ModuleUser.PC_P2002);
                SetComboConnection_32(ModuleUser.PC_P2002);
                SetComboSensor_32(ModuleUser.PC_P2002);
                SetUserLin_32(ModuleUser.PC_P2002);
                // Only the channel 2 sensor and connection texts are checked here, and only
                // ConnectionSensor2 is changed. Other sensor types leave its wire count and lead
                // resistance unchanged.
                if ((FormParameter.Default.ComboBoxSensor_CH2_32.Text == "RTD ULIN") || (FormParameter.Default.ComboBoxSensor_CH2_32.Text == "Resistance"))
                {
                    switch (FormParameter.Default.ComboBoxConnection_CH2_32.Text)
                    {
                        case "Two Wire":

                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires = 2;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.WireResistance = Convert.ToDecimal(ModuleUser.PC_P2003.Value);
                            break;

                        case "Three Wire":

                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires = 3;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.WireResistance = 0;
                            break;

                        case "Four Wire":

                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires = 4;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.WireResistance = 0;
                            break;

                        default:

                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires = 3;
                            ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.WireResistance = 0;
                            System.Console.WriteLine("Error in connection channel 2 Custom design");
                            break;
                    }
                }



                try
                {
                    // The channel 2 sensor code is mapped to an output type by the same code table
                    // as channel 1. Unknown codes leave Output unassigned and are reported with
                    // the channel 2 text.
                    pSensor_2 = DefineTransmitterSensor(FormParameter.Default.ComboBoxSensor_CH2_32.Text);
                    switch (pSensor_2)
                    {
                        case 1:
                            UserPointer.Output = OutputType.Voltage;
                            break;
                        case 2:
                            UserPointer.Output = OutputType.Voltage;
                            break;
                        case 5:
                            UserPointer.Output = OutputType.Resistance;
                            break;
                        case 512:
                            UserPointer.Output = OutputType.Resistance;
                            break;
                        case 256:
                            UserPointer.Output = OutputType.Voltage;
                            break;
                        default:
                            if (!Module220Global.AutoProductionCalibration)
                            {
                                MessageBox.Show("Internal Error Type not defined as Custom sensor channel 2 in DeviceParametersToPc");
                            }
                            else
                            {

                                Module220Global.StationErrString = "Internal Error Type not defined as Custom sensor channel 2 in DeviceParametersToPc";
                            }
                            break;
                    }

                    int i = 4;
                    int rawVal = 0;
                    int adjVal = 0;
                    UInt16 gainVal = 0;
                    UserPointer.DataPoints = new List<decimal[]>();
                    // Reads P2904 up to P29 followed by (P2901 − 1). For example, P2901 = 8 reads
                    // P2904 to P2907, four points. The entry condition keeps P2901 below 55, so
                    // the index is at most 53 and fits the two-digit padding.
                    for (i = 4; i <= (Convert.ToInt32(ModuleUser.PC_P2901.Value) - 1); i += 1)
                    {
                        decimal[] dpVal = null;
                        // The name is built with the same padding as channel 1. i = 9 gives "P29"
                        // + "0" + "9" = "P2909". A result that is not a OneTabelPoint throws and
                        // is reported by the LinTable 2 handler.
                        OneTabelPoint temp = (OneTabelPoint)GetParameter("P29" + "00".Substring(0, 2 - i.ToString().Length) + i.ToString());
                        rawVal = temp.MW_Raw;
                        adjVal = temp.MW_Adjust;
                        gainVal = temp.MW_Gain;
                        dpVal = new decimal[] { rawVal, adjVal, gainVal, Convert.ToDecimal(ModuleUser.PC_P2903.Value) };
                        UserPointer.DataPoints.Add(dpVal);
                    }

                    // After this, i = P2901 - 1. Point names below are built from ii.
                    i -= 1;

                    LinTabelArray_2.Clear();
                    DataGridViewRowCollection Rows = FormParameter.Default.DataGridViewParameters_2.Rows;
                    Rows.Clear();
                    new WindowsFormsApplicationBase().DoEvents();

                    FormParameter.Default.DataGridViewParameters_2.Columns[0].HeaderText = "Read Sensor In Ch.2";
                    FormParameter.Default.DataGridViewParameters_2.Columns[1].HeaderText = "Read Sensor Out Ch.2";
                    FormParameter.Default.DataGridViewParameters_2.Columns[2].HeaderText = "Read Gain Ch.2";
                    FormParameter.Default.DataGridViewParameters_2.Columns[3].HeaderText = "Exponent";
                    FormParameter.Default.DataGridViewParameters_2.Columns[4].HeaderText = "";
                    int ii = 4;
                    String customPointC12 = "";


                    // Each channel 2 point becomes one grid row and one OneTabelPoint, with the
                    // same cell order as channel 1: adjusted, raw, gain, exponent and a constant
                    // 0.
                    foreach (decimal[] DP in UserPointer.DataPoints)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        DataGridViewTextBoxCell tmpCell = new DataGridViewTextBoxCell();

                        int mDP = 0;
                        mDP = (int)DP[1];

                        tmpCell.Value = mDP;
                        row.Cells.Add(tmpCell);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = DP[0];
                        row.Cells.Add(tmpCell);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = DP[2];
                        row.Cells.Add(tmpCell);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = DP[3];
                        row.Cells.Add(tmpCell);

                        // For example, ii = 15 gives "P29" + "15" = "P2915".
                        customPointC12 = "P2900".Substring(0, 5 - ii.ToString().Length) + ii.ToString();
                        // The names sent to LinTabelArray_2 and UpdateTabel_Point start at P2904
                        // because ii starts at 4. They therefore match the parameters read in the
                        // loop above, one to one.
                        LinTabelArray_2.Add(new OneTabelPoint(customPointC12, (int)DP[0], (int)DP[1], (UInt16)DP[2]));
                        UpdateTabel_Point(customPointC12, (int)DP[0], (int)DP[1], (UInt16)DP[2]);

                        tmpCell = new DataGridViewTextBoxCell();
                        tmpCell.Value = 0;
                        row.Cells.Add(tmpCell);


                        ii += 1;
                        Rows.Add(row);

                        CustomerLinTabel_2 = true;



                    }



                    new WindowsFormsApplicationBase().DoEvents();

                }
                catch (Exception)
                {
                    // Reports a failure while reading or showing the channel 2 table. The limit
                    // block below still runs on whatever points were read before the failure.
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in LinTable 2 /DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Error in LinTable 2 /DeviceParametersToPc";
                    }
                }


                {


                    // The bare block gives channel 2 its own pDP and unitDP. Count is taken after
                    // the table was read, so it reflects only the points read before any failure.
                    object pDP = UserPointer.DataPoints.Count;
                    object unitDP = "";

                    if ((int)UserPointer.Output == 0)
                    {
                        unitDP = "Ω";
                    }
                    else if (UserPointer.Output == OutputType.Voltage)
                    {
                        unitDP = "mV";
                    }
                    else if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in LinTable 2 OutputType must be Resistance or Voltage / DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Error in LinTable 2 OutputType must be Resistance or Voltage / DeviceParametersToPc";
                    }


                    try
                    {
                        // P2102 uses the same codes as P1102. Because this runs after channel 1,
                        // when both channels are custom temperature sensors the saved
                        // CurrentTemperatureUnit ends up as channel 2's choice.
                        if (((UInt16)ModuleUser.PC_P2102.Value == 35))
                        {
                            try
                            {
                                UserPointer.Input = InputType.Temperature;
                                MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "K";

                                // Like channel 1, the channel 2 limits are the first and last
                                // adjusted values divided by 100, in kelvin. An empty table throws
                                // on index 0, and the handler below reports a table length of 0.
                                UserPointer.MinLimit = new AbsoluteTemperature(UserPointer.DataPoints[0][1] / 100, TemperatureUnit.K);
                                UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                            }
                            catch (Exception)
                            {
                                MessageBox.Show("Error when setting Max/Min limits P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                            }

                            try
                            {
                                // The output range uses the raw values divided by 1000 with the
                                // channel 2 unit label. It runs in its own try block, so it is
                                // attempted even when the limits failed.
                                UserPointer.MinOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][0] / 1000), unitDP);
                                UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);

                            }

                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }


                        }

                        else if (((UInt16)ModuleUser.PC_P2102.Value == 32))
                        {

                            try
                            {
                                UserPointer.Input = InputType.Temperature;
                                // Only the saved display unit differs from the K branch. The
                                // limits are still kelvin values from the adjusted points.
                                MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°C";

                                UserPointer.MinLimit = new AbsoluteTemperature(UserPointer.DataPoints[0][1] / 100, TemperatureUnit.K);
                                UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                            }
                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }

                            try
                            {
                                // The minimum output passes the decimal quotient directly, and the
                                // maximum wraps it in Convert.ToDecimal. Both give the same kind
                                // of value: raw divided by 1000.
                                UserPointer.MinOutput = new PhysicalQuantity(UserPointer.DataPoints[0][0] / 1000, unitDP);
                                UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);

                            }

                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }


                        }

                        else if (((UInt16)ModuleUser.PC_P2102.Value == 33))
                        {

                            try
                            {
                                UserPointer.Input = InputType.Temperature;
                                // Saves "°F" as the display unit. The limits are still built in
                                // kelvin from the adjusted points divided by 100.
                                MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "°F";

                                UserPointer.MinLimit = new AbsoluteTemperature(UserPointer.DataPoints[0][1] / 100, TemperatureUnit.K);
                                UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                            }
                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }




                            try
                            {
                                UserPointer.MinOutput = new PhysicalQuantity(UserPointer.DataPoints[0][0] / 1000, unitDP);
                                UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);

                            }

                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }


                        }

                        else if (((UInt16)ModuleUser.PC_P2102.Value == 3))
                        {
                            try
                            {
                                UserPointer.Input = InputType.Temperature;
                                // Saves "R" as the display unit, with kelvin limits computed as in
                                // the other temperature branches.
                                MineTra.Properties.Settings.Default.CurrentTemperatureUnit = "R";

                                UserPointer.MinLimit = new AbsoluteTemperature(UserPointer.DataPoints[0][1] / 100, TemperatureUnit.K);
                                UserPointer.MaxLimit = new AbsoluteTemperature(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 100), TemperatureUnit.K);

                            }
                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }

                            try
                            {
                                UserPointer.MinOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][0] / 1000), unitDP);
                                UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);

                            }

                            catch (Exception)
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                }
                            }


                        }
                        else if ((UInt16)ModuleUser.PC_P2102.Value != 4)
                        {
                            // For codes above 4, the input becomes Other with a Unit taken from
                            // ModuleC220Globals.UnitName. The limits divide the adjusted values by
                            // 1000 in that unit, as for channel 1.
                            if (Convert.ToInt32(ModuleUser.PC_P2102.Value) > 4)
                            {
                                try
                                {
                                    UserPointer.Input = InputType.Other;
                                    Unit tempUnit = new Unit(Convert.ToInt32(ModuleUser.PC_P2102.Value), ModuleC220Globals.UnitName(Convert.ToInt32(ModuleUser.PC_P2102.Value)));
                                    UserPointer.MeasurementUnit = tempUnit;


                                    UserPointer.MinLimit = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[0][1] / 1000), tempUnit);
                                    UserPointer.MaxLimit = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][1] / 1000), tempUnit);
                                }
                                catch (Exception)
                                {
                                    if (!Module220Global.AutoProductionCalibration)
                                    {
                                        MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                    }
                                    else
                                    {

                                        Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                    }
                                }


                                try
                                {
                                    UserPointer.MinOutput = new PhysicalQuantity(UserPointer.DataPoints[0][0] / 1000, unitDP);
                                    UserPointer.MaxOutput = new PhysicalQuantity(Convert.ToDecimal(UserPointer.DataPoints[Convert.ToInt32(pDP) - 1][0] / 1000), unitDP);
                                }
                                catch (Exception)
                                {
                                    if (!Module220Global.AutoProductionCalibration)
                                    {
                                        MessageBox.Show("Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                                    }
                                    else
                                    {

                                        Module220Global.StationErrString = "Error when setting Max/Min Output P2102= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                                    }
                                }

                            }

                            else
                            {
                                if (!Module220Global.AutoProductionCalibration)
                                {
                                    MessageBox.Show("Intenal error Output PC_PC_P2102.Value Output Unit is  not defined in DeviceParametersToPc");
                                }
                                else
                                {

                                    Module220Global.StationErrString = "Intenal error Output PC_PC_P2102.Value Output Unit is  not defined in DeviceParametersToPc";
                                }
                                // This branch is reached for P2102 codes 0, 1 and 2. After
                                // reporting, P2102 is reset to InputType.Temperature and no limits
                                // are set.
                                ModuleUser.PC_P2102.Value = InputType.Temperature;
                            }
                        }

                    }
                    catch (Exception)
                    {
                        if (!Module220Global.AutoProductionCalibration)
                        {
                            MessageBox.Show("Error in Parameter PC_P2102 /DeviceParametersToPc /Value= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP);
                        }
                        else
                        {

                            Module220Global.StationErrString = "Error in Parameter PC_P2102 /DeviceParametersToPc /Value= " + ModuleUser.PC_P2102.Value + " Tabellength= " + pDP;
                        }
                        // Catches failures outside the inner blocks, such as the UInt16 cast on
                        // P2102, and resets P2102 to InputType.Temperature.
                        ModuleUser.PC_P2102.Value = InputType.Temperature;
                    }

                    // The channel 2 CustomSensor is stored even when parts of it could not be
                    // filled.
                    ModuleC220Globals.UserConfigurationReadWrite.Channel2 = UserPointer;
                }
            }
            else
            {
                // Standard channel 2 path. The channel 1 sensor code is computed again only
                // because the Transmitter220 constructor needs both codes. For "PtX" the code is
                // assigned as a fixed value instead of coming from DefineTransmitterSensor.
                if (FormParameter.Default.ComboBoxSensor_CH1_32.Text == "PtX")
                {
                    PtX sensor = new PtX();
                    sensor.Number = SensorNumber220.PtX_10_1000_NO;
                    sensor.RZero = Convert.ToDecimal(ModuleUser.PC_P1008.Value);
                    pSensor_1 = 0x299; // PtX_10_1000_NO
                }
                else if (FormParameter.Default.ComboBoxSensor_CH1_32.Text == "High Voltage")
                {
                    pSensor_1 = DefineTransmitterSensor("Voltage");
                }
                else
                {
                    pSensor_1 = DefineTransmitterSensor(FormParameter.Default.ComboBoxSensor_CH1_32.Text);
                }

                if (FormParameter.Default.ComboBoxSensor_CH2_32.Text == "PtX")
                {
                    var sensor = new PtX
                    {
                        Number = SensorNumber220.PtX_10_1000_NO,
                        RZero = Convert.ToDecimal(ModuleUser.PC_P2008.Value)
                    };
                    pSensor_2 = DefineTransmitterSensor(sensor.Name);
                }
                else if (FormParameter.Default.ComboBoxSensor_CH2_32.Text == "High Voltage")
                {
                    pSensor_2 = DefineTransmitterSensor("Voltage");
                }
                else
                {
                    pSensor_2 = DefineTransmitterSensor(FormParameter.Default.ComboBoxSensor_CH2_32.Text);
                }

                // Only Channel2 and ConnectionSensor2 are copied from this transmitter, so the
                // Channel1 stored in the first half of the method is kept.
                var newTransmitter = new Transmitter220("C220", pSensor_1, pSensor_2);

                // The wire count from the channel 2 connection combo is applied only when a
                // channel 2 sensor exists. The connection object is copied in either case.
                if (newTransmitter.Channel2 != null) 
                {
                    newTransmitter.ConnectionSensor2.Wires = DefinePcConnection(FormParameter.Default.ComboBoxConnection_CH2_32.Text);
                }

                ModuleC220Globals.UserConfigurationReadWrite.Channel2 = newTransmitter.Channel2;
                ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2 = newTransmitter.ConnectionSensor2;
                // With two wires, the P2003 lead resistance is stored both as the decimal
                // WireResistance and as the Int64 WireResistanceSensor2mOhm.
                if (ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.Wires == 2) 
                {
                    ModuleC220Globals.UserConfigurationReadWrite.ConnectionSensor2.WireResistance = Convert.ToDecimal(ModuleUser.PC_P2003.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.WireResistanceSensor2mOhm = Convert.ToInt64(ModuleUser.PC_P2003.Value);
                } 

                // A channel whose Name contains "PtX" must be a PtX for the cast below to succeed.
                // Its R0 is then set from P2008.
                if (ModuleC220Globals.UserConfigurationReadWrite.Channel2 != null && ModuleC220Globals.UserConfigurationReadWrite.Channel2.Name.Contains("PtX"))
                {
                    PtX PtXChannel = new PtX();
                    PtXChannel = (PtX)ModuleC220Globals.UserConfigurationReadWrite.Channel2;
                    PtXChannel.RZero = Convert.ToDecimal(ModuleUser.PC_P2008.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.Channel2 = PtXChannel;
                }

            }


            try
            {
                // The factory identity values are copied as strings through ToString. They share
                // one try block, so a failure stops the remaining assignments while the earlier
                // ones stay in place.
                ModuleC220Globals.UserConfigurationReadWrite.Id = ModuleFactory.PC_P0002.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.Version = ModuleFactory.PC_P0003.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.SerialNumber = ModuleFactory.PC_P0004.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.VONumber = ModuleFactory.PC_P0005.Value.ToString();
                // Password is assigned here and again further down from the same P0108 value. Both
                // assignments give the same string.
                ModuleC220Globals.UserConfigurationReadWrite.Password = ModuleUser.PC_P0108.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.IPMVersion = ModuleFactory.PC_P9655.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.OPMVersion = ModuleFactory.PC_P9755.Value.ToString();
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in Factory parameters /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in Factory parameters /DeviceParametersToPc";
                }
            }


            try
            {
                // The HART identity, tag, description and message come from user parameters, and
                // the HART serial number comes from a factory parameter. All are converted with
                // ToString.
                ModuleC220Globals.UserConfigurationReadWrite.HARTid = ModuleUser.PC_P0102.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.Tag = ModuleUser.PC_P0103.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.Description = ModuleUser.PC_P0104.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.Message = ModuleUser.PC_P0105.Value.ToString();
                ModuleC220Globals.UserConfigurationReadWrite.HARTSerielNumber = ModuleFactory.PC_P0605.Value.ToString();
                // Both 0 and 255 in P8116 turn FixedCurrentMood off. Any other byte value turns it
                // on.
                if (((byte)ModuleUser.PC_P8116.Value == 0) || ((byte)ModuleUser.PC_P8116.Value == 255))
                {
                    ModuleC220Globals.UserConfigurationReadWrite.FixedCurrentMood = false;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.FixedCurrentMood = true;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in Device/Tag/Description/Message /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in Device/Tag/Description/Message /DeviceParametersToPc";
                }
            }



            try
            {
                // P0305 maps 50, 55 and 60 to the three rejection settings. Any other value also
                // selects 50-and-60 Hz rejection, the same as 55.
                if ((byte)ModuleUser.PC_P0305.Value == 50)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection = Transmitter220.LineFrequency.Freq50Hz;
                }
                else if ((byte)ModuleUser.PC_P0305.Value == 55)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection = Transmitter220.LineFrequency.Freq50And60Hz;
                }
                else if ((byte)ModuleUser.PC_P0305.Value == 60)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection = Transmitter220.LineFrequency.Freq60Hz;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.LineFrequencyRejection = Transmitter220.LineFrequency.Freq50And60Hz;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0305 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0305 /DeviceParametersToPc";
                }
            }

            try
            {
                // P0307 of 0 sets SIL to true. The later P0527 block assigns SIL again, so the
                // final SIL value follows P0527. P0307 still decides below whether P0308 is
                // consulted.
                if ((byte)ModuleUser.PC_P0307.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SIL = true;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SIL = false;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0307 / DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0307 / DeviceParametersToPc";
                }
            }

            // P0308 is consulted only when P0307 is non-zero. When P0307 is 0, CalibratorMode is
            // forced to false whatever P0308 holds.
            if ((byte)ModuleUser.PC_P0307.Value != 0)
            {
                try
                {
                    if ((byte)ModuleUser.PC_P0308.Value == 0)
                    {
                        ModuleC220Globals.UserConfigurationReadWrite.CalibratorMode = false;
                    }
                    else
                    {
                        ModuleC220Globals.UserConfigurationReadWrite.CalibratorMode = true;
                    }
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in P0308 / DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Error in P0308 / DeviceParametersToPc";
                    }
                }
            }
            else
            {
                try
                {
                    ModuleC220Globals.UserConfigurationReadWrite.CalibratorMode = false;
                }
                catch (Exception)
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Error in P0308 / DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Error in P0308 / DeviceParametersToPc";
                    }
                }
            }

            try
            {
                // Copies P0108 into Password a second time. The dialog text for a failure here
                // names P0527.
                ModuleC220Globals.UserConfigurationReadWrite.Password = ModuleUser.PC_P0108.Value.ToString();
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0527 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0527 /DeviceParametersToPc";
                }
            }

            //
            //******** Output Function
            //
            try
            {
                // P0505 selects the output function: 0 channel 1, 1 channel 2, 2 average, 3
                // minimum, 4 maximum, 5 channel 1 minus channel 2, 6 channel 2 minus channel 1.
                if ((byte)ModuleUser.PC_P0505.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Channel1;
                }
                else if ((byte)ModuleUser.PC_P0505.Value == 1)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Channel2;
                }
                else if ((byte)ModuleUser.PC_P0505.Value == 2)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Average;
                }
                else if ((byte)ModuleUser.PC_P0505.Value == 3)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Minimum;
                }
                else if ((byte)ModuleUser.PC_P0505.Value == 4)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Maximum;
                }
                else if ((byte)ModuleUser.PC_P0505.Value == 5)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Channel1MinusChannel2;
                }
                else if ((byte)ModuleUser.PC_P0505.Value == 6)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputFunction = Transmitter220.OutputFunctionType.Channel2MinusChannel1;
                }
                else
                {
                    // An undefined P0505 is reported, and OutputFunction keeps its previous value.
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Intenal error Output function is not defined in DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Intenal error Output function is not defined in DeviceParametersToPc";
                    }
                    // P0508 is set to 0 here. The output high limit block further down reads P0508
                    // into OutputUppermicroA, so this branch also leaves that limit at 0.
                    ModuleUser.PC_P0508.Value = 0;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0505 /DeviceParametersToPc");
                }
                else
                {
                    Module220Global.StationErrString = "Error in P0505 /DeviceParametersToPc";
                }
            }

            //
            //******** System unit 
            //
            try
            {
                // P0506 uses the same temperature codes as P1102 and P2102: 32 for °C, 33 for °F
                // and 35 for K. Any other value, including 3, falls back to "°C" without a report.
                if ((byte)ModuleUser.PC_P0506.Value == 32)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SystemUnit = "°C";
                }
                else if ((byte)ModuleUser.PC_P0506.Value == 33)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SystemUnit = "°F";
                }
                else if ((byte)ModuleUser.PC_P0506.Value == 35)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SystemUnit = "K";
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SystemUnit = "°C";
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0506 /DeviceParametersToPc");
                }
                else
                {
                    Module220Global.StationErrString = "Error in P0506 /DeviceParametersToPc";
                }
            }

            try
            {
                // Only 0 and 1 are accepted for P0507. Any other value is reported and reset to 0
                // in ModuleUser, while OutputIsInverted keeps whatever it held before this call.
                if ((byte)ModuleUser.PC_P0507.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputIsInverted = false;
                }
                else if ((byte)ModuleUser.PC_P0507.Value == 1)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.OutputIsInverted = true;
                }
                else
                {
                    if (!Module220Global.AutoProductionCalibration)
                    {
                        MessageBox.Show("Intenal error Output inverted value is not defined in DeviceParametersToPc");
                    }
                    else
                    {

                        Module220Global.StationErrString = "Intenal error Output inverted value is not defined in DeviceParametersToPc";
                    }
                    ModuleUser.PC_P0507.Value = 0;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0507 /DeviceParametersToPc");
                }
                else
                {
                    Module220Global.StationErrString = "Error in P0507 /DeviceParametersToPc";
                }
            }



            //
            //******** Saturation limit
            //
            try
            {
                // The lower saturation limit comes from P0517 and the upper one from P0516. Both
                // are in one try block, so if converting P0517 fails, the upper limit is not
                // assigned.
                ModuleC220Globals.UserConfigurationReadWrite.SaturationLowermicroA = Convert.ToInt64(ModuleUser.PC_P0517.Value);
                ModuleC220Globals.UserConfigurationReadWrite.SaturationUppermicroA = Convert.ToInt64(ModuleUser.PC_P0516.Value);
            }
            catch (Exception)
            {
                String errStr = "Error in PC_P0517/PC_P0516 /DeviceParametersToPc";
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show(errStr);
                }
                else
                {

                    Module220Global.StationErrString = errStr;
                }
            }

            //
            //******** Output high limit
            //
            try
            {
                // The output high and low limits use separate try blocks, so a failure converting
                // P0508 does not stop P0509 from being copied.
                ModuleC220Globals.UserConfigurationReadWrite.OutputUppermicroA = Convert.ToInt64(ModuleUser.PC_P0508.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0508 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0508 /DeviceParametersToPc";
                }
            }

            //
            //******** Output low limit
            //
            try
            {
                ModuleC220Globals.UserConfigurationReadWrite.OutputLowermicroA = Convert.ToInt64(ModuleUser.PC_P0509.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0509 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0509 /DeviceParametersToPc";
                }
            }

            //
            //******** Range limits
            //
            try
            {
                // The range limits are copied from P0510 and P0511 as whole numbers without any
                // scaling, each in its own try block.
                ModuleC220Globals.UserConfigurationReadWrite.RangeUpperCK = Convert.ToInt64(ModuleUser.PC_P0510.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0510 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0510 /DeviceParametersToPc";
                }
            }


            try
            {
                ModuleC220Globals.UserConfigurationReadWrite.RangeLowerCK = Convert.ToInt64(ModuleUser.PC_P0511.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0511 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0511 /DeviceParametersToPc";
                }
            }

            try
            {
                // A P0518 of 255 or 0 turns the low-pass filter off with level 0. Any other byte
                // value turns it on and becomes the level itself. For example, 4 gives level 4.
                if ((byte)ModuleUser.PC_P0518.Value == 255 | (byte)ModuleUser.PC_P0518.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.EnableLowPassFilter = false;
                    ModuleC220Globals.UserConfigurationReadWrite.LowPassFilterLevel = 0;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.EnableLowPassFilter = true;
                    ModuleC220Globals.UserConfigurationReadWrite.LowPassFilterLevel = Convert.ToInt32(ModuleUser.PC_P0518.Value);
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0518 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0518 /DeviceParametersToPc";
                }
            }

            //
            // ******** Sensor break value
            // 
            try
            {
                // P0520 selects the sensor-break response. UInt32.MaxValue or 0 disables it,
                // clearing Value and the other current and choosing DownScale. 3550 gives
                // DownScale, 22000 gives UpScale, and any other value gives OtherValue. In each
                // enabled case the raw P0520 number is stored as SensorBreakOthermicroA. A value
                // above Int32.MaxValue other than UInt32.MaxValue makes Convert.ToInt32 throw
                // OverflowException, which the handler reports.
                if ((UInt32)ModuleUser.PC_P0520.Value == UInt32.MaxValue || (UInt32)ModuleUser.PC_P0520.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Enable = false;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Value = 0.0M;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication = Transmitter220.ErrorIndication.DownScale;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreakOthermicroA = 0;
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0520.Value) == 3550)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreakOthermicroA = Convert.ToInt64(ModuleUser.PC_P0520.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication = Transmitter220.ErrorIndication.DownScale;
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0520.Value) == 22000)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreakOthermicroA = Convert.ToInt64(ModuleUser.PC_P0520.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication = Transmitter220.ErrorIndication.UpScale;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreakOthermicroA = Convert.ToInt64(ModuleUser.PC_P0520.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorBreak.Indication = Transmitter220.ErrorIndication.OtherValue;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0520 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0520 /DeviceParametersToPc";
                }
            }

            //
            // ******** Sensor short circuit value
            //
            try
            {
                // The short-circuit response follows the same four-way rule as sensor break,
                // applied to P0521: disabled for all-ones or 0, DownScale for 3550, UpScale for
                // 22000, and OtherValue for anything else, storing the raw value as the other
                // current.
                if ((UInt32)ModuleUser.PC_P0521.Value == UInt32.MaxValue || (UInt32)ModuleUser.PC_P0521.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Enable = false;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Value = 0.0M;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.DownScale;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuitOthermicroA = 0;
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0521.Value) == 3550)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuitOthermicroA = Convert.ToInt64(ModuleUser.PC_P0521.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.DownScale;
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0521.Value) == 22000)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuitOthermicroA = Convert.ToInt64(ModuleUser.PC_P0521.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.UpScale;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuitOthermicroA = Convert.ToInt64(ModuleUser.PC_P0521.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorShortCircuit.Indication = Transmitter220.ErrorIndication.OtherValue;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0521 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0521 /DeviceParametersToPc";
                }
            }


            //
            // ******** Sensor low isolation value
            //
            try
            {
                // The low-isolation response uses the same four-way rule on P0522. In addition, it
                // sets IsolationLimit from P0306 whenever the response is enabled, and to 0 when
                // it is disabled.
                if ((UInt32)ModuleUser.PC_P0522.Value == UInt32.MaxValue || (UInt32)ModuleUser.PC_P0522.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Enable = false;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Value = 0.0M;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.DownScale;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolationOthermicroA = 0;
                    ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit = 0.0M;
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0522.Value) == 3550)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolationOthermicroA = Convert.ToInt64(ModuleUser.PC_P0522.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.DownScale;
                    ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit = Convert.ToDecimal(ModuleUser.PC_P0306.Value);
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0522.Value) == 22000)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolationOthermicroA = Convert.ToInt64(ModuleUser.PC_P0522.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.UpScale;
                    ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit = Convert.ToDecimal(ModuleUser.PC_P0306.Value);
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolationOthermicroA = Convert.ToInt64(ModuleUser.PC_P0522.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorLowIsolation.Indication = Transmitter220.ErrorIndication.OtherValue;
                    ModuleC220Globals.UserConfigurationReadWrite.IsolationLimit = Convert.ToDecimal(ModuleUser.PC_P0306.Value);
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0522 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0522 /DeviceParametersToPc";
                }
            }

            //
            // ******** System error indication
            //
            try
            {
                // The system-error response is always enabled. UInt32.MaxValue, 0 and any value
                // other than 3550 or 22000 rewrite P0523 itself to 3550 and select DownScale, so
                // the ModuleUser parameter changes as well as the configuration.
                if ((UInt32)ModuleUser.PC_P0523.Value == UInt32.MaxValue || (UInt32)ModuleUser.PC_P0523.Value == 0)
                {
                    ModuleUser.PC_P0523.Value = 3550;
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication = Transmitter220.ErrorIndication.DownScale;

                }
                else if (Convert.ToInt32(ModuleUser.PC_P0523.Value) == 3550)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication = Transmitter220.ErrorIndication.DownScale;
                }
                else if (Convert.ToInt32(ModuleUser.PC_P0523.Value) == 22000)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication = Transmitter220.ErrorIndication.UpScale;
                }
                else
                {
                    ModuleUser.PC_P0523.Value = 3550;
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.SystemError.Indication = Transmitter220.ErrorIndication.DownScale;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0523 /SystemError in DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0523 /SystemError in DeviceParametersToPc";
                }
            }

            //
            // ******** Sensor drift
            //
            try
            {
                // Drift is disabled when P0525 is 0 or all-ones, and MaxDriftCK is then set to the
                // fixed 28315. When enabled, MaxDriftCK comes from P0524, and P0525 is used both
                // as Value and as the other current. The indication follows the same 3550 / 22000
                // / other rule as the responses above.
                if ((UInt32)ModuleUser.PC_P0525.Value == 0 || (UInt32)ModuleUser.PC_P0525.Value == UInt32.MaxValue)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Enable = false;
                    ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication = Transmitter220.ErrorIndication.DownScale;
                    ModuleC220Globals.UserConfigurationReadWrite.MaxDriftCK = 28315;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Enable = true;
                    ModuleC220Globals.UserConfigurationReadWrite.MaxDriftCK = Convert.ToInt64(ModuleUser.PC_P0524.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Value = Convert.ToDecimal(ModuleUser.PC_P0525.Value);
                    ModuleC220Globals.UserConfigurationReadWrite.SensorDriftOthermicroA = Convert.ToInt64(ModuleUser.PC_P0525.Value);
                    if (Convert.ToInt32(ModuleUser.PC_P0525.Value) == 3550)
                    {
                        ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication = Transmitter220.ErrorIndication.DownScale;
                    }
                    else if (Convert.ToInt32(ModuleUser.PC_P0525.Value) == 22000)
                    {
                        ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication = Transmitter220.ErrorIndication.UpScale;
                    }
                    else
                    {
                        ModuleC220Globals.UserConfigurationReadWrite.SensorDrift.Indication = Transmitter220.ErrorIndication.OtherValue;
                    }
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0525 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0525 /DeviceParametersToPc";
                }
            }


            //
            // ******** Backup switch over
            //
            try
            {
                // Backup switch-over is off for P0526 values of 255 or 0 and on for any other byte
                // value.
                if ((byte)ModuleUser.PC_P0526.Value == 255 || (byte)ModuleUser.PC_P0526.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.EnableBackupSwitchover = false;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.EnableBackupSwitchover = true;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0526 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0526 /DeviceParametersToPc";
                }
            }

            //
            // ******** SIL mode 
            //
            try
            {
                // This is the last assignment to SIL in the method, so P0527 overrides the value
                // set earlier from P0307.
                if ((byte)ModuleUser.PC_P0527.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SIL = true;
                }
                else
                {
                    ModuleC220Globals.UserConfigurationReadWrite.SIL = false;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P0527 / DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P0527 / DeviceParametersToPc";
                }
            }


            //
            // ******** CJC type
            //
            try
            {
                // P1004 maps 0 to None, 1 to Internal, 2 to Channel1 and 3 to Fixed.
                if ((byte)ModuleUser.PC_P1004.Value == 0)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.CJC = Transmitter220.CJCType.None;
                }
                else if ((byte)ModuleUser.PC_P1004.Value == 1)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.CJC = Transmitter220.CJCType.Internal;
                }
                else if ((byte)ModuleUser.PC_P1004.Value == 2)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.CJC = Transmitter220.CJCType.Channel1;
                }
                else if ((byte)ModuleUser.PC_P1004.Value == 3)
                {
                    ModuleC220Globals.UserConfigurationReadWrite.CJC = Transmitter220.CJCType.Fixed;
                }
                else
                {
                    // Any other P1004 value selects None without a report and rewrites P1005 to
                    // 29315. The next block copies P1005 into ColdJunctionTemperatureCK, so that
                    // fixed value is what ends up in the configuration. For valid P1004 codes,
                    // P1005 is left as it was.
                    ModuleC220Globals.UserConfigurationReadWrite.CJC = Transmitter220.CJCType.None;
                    ModuleUser.PC_P1005.Value = 29315;
                }
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P1004 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P1004 /DeviceParametersToPc";
                }
            }

            //
            // ******  Cold Junction Temperature 
            //
            try
            {
                // The cold-junction temperature is copied from P1005 without scaling. It is read
                // after the CJC block on purpose, so it sees any value that block wrote.
                ModuleC220Globals.UserConfigurationReadWrite.ColdJunctionTemperatureCK = Convert.ToInt64(ModuleUser.PC_P1005.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P1005 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P1005 /DeviceParametersToPc";
                }
            }

            //
            // ******* Error/Uncertainty correction Ch1 Upper 
            //
            try
            {
                // The four error-correction values come from P1109, P1110, P2109 and P2110. Each
                // is converted with Convert.ToInt64 in its own try block, so one failure does not
                // skip the others.
                ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1UpperCK = Convert.ToInt64(ModuleUser.PC_P1109.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P1009 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P1009 /DeviceParametersToPc";
                }
            }

            //
            // ******* Error/Uncertainty correction Ch1 Lower 
            //
            try
            {
                ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh1LowerCK = Convert.ToInt64(ModuleUser.PC_P1110.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P1110 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P1110 /DeviceParametersToPc";
                }
            }

            //
            // ******* Error/Uncertainty correction Ch2 Upper 
            //
            try
            {
                ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2UpperCK = Convert.ToInt64(ModuleUser.PC_P2109.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P2109 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P2109 /DeviceParametersToPc";
                }
            }

            //
            // ******* Error/Uncertainty correction Ch2 Lower 
            //
            try
            {
                ModuleC220Globals.UserConfigurationReadWrite.ErrorCorrectionCh2LowerCK = Convert.ToInt64(ModuleUser.PC_P2110.Value);
            }
            catch (Exception)
            {
                if (!Module220Global.AutoProductionCalibration)
                {
                    MessageBox.Show("Error in P2110 /DeviceParametersToPc");
                }
                else
                {

                    Module220Global.StationErrString = "Error in P2110 /DeviceParametersToPc";
                }
            }

            // Always true. Problems found above are only reported, never returned.
            return functionReturnValue;
        }
    }
}
