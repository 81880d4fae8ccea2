using Microsoft.VisualBasic;

namespace MineTra
{
public partial class FormFacoryCalibrationMicroPAQ : System.Windows.Forms.Form
{

    #region "Windows Form Designer generated code "

    /// <summary>
    /// Sets the high calibration point from the selected gain and span. This table splits 0..850
    /// into six bands of whole degrees: gain 1 598..850, 2 290..597, 3 136..289, 4 58..135, 5
    /// 19..57, 6 0..18. "Min" picks the bottom of the band and "Max" the top.
    /// </summary>
    private void UpDate_RTD_92R2()
    {
        // Only the texts "1" to "6" match. Any other gain text leaves both text boxes and both
        // indexes as they were.
        switch (ComboBoxGain.Text) {
            case "1":
                // If the span text is neither "Min" nor "Max", the text boxes and SpannIndex keep
                // their old values, but GainIndex below is still overwritten. The two indexes can
                // then describe different selections.
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // The temperature is passed as whole degrees Celsius, the same value given
                        // to Rtd on the next line, so the two text boxes always describe the same
                        // point.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(598);
                        // Strings.Format follows the current culture, so the separator may be a
                        // comma before the text reaches DecimalInStringToPoint. "##0.00" always
                        // keeps two decimals and at least one integer digit: 5.5 gives "5.50" and
                        // 312.456 gives "312.46".
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(598, 100), "##0.00"));
                        // Min maps to SpannIndex 2 and Max to 1 in every branch of every method
                        // here. The numbering is the reverse of the order the labels suggest.
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        // 850 is the top of gain 1 in all five tables, so every table ends at the
                        // same upper limit.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                // GainIndex equals the selected gain number in every method, 1 to 6.
                ModuleMicoPAQ.GainIndex = 1;
                break;

            case "2":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // The bottom of each band is one degree above the top of the next higher
                        // gain number. For example, 290..597 ends just below gain 1's 598, so the
                        // bands neither overlap nor leave a gap.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(290);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(290, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(597);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(597, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 2;
                break;

            case "3":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(136);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(136, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(289);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(289, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 3;
                break;

            case "4":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // Each band spans roughly twice as many degrees as the band for the next
                        // higher gain number. Gain 5 covers 19..57 (38 degrees) and gain 4 covers
                        // 58..135 (77 degrees).
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(58);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(58, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(135);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(135, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 4;
                break;

            case "5":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(19);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(19, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(57);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(57, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 5;
                break;

            case "6":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 0 is the lowest temperature this table offers.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(0);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(0, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(18);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(18, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 6;
                break;
        }
    }

    /// <summary>
    /// Has the same structure and the same index rules as UpDate_RTD_92R2; only the temperatures
    /// differ. The bands are gain 1 621..850, 2 312..620, 3 156..311, 4 78..155, 5 39..77, 6
    /// 20..38.
    /// </summary>
    private void UpDate_RTD_100()
    {
        switch (ComboBoxGain.Text) {
            case "1":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(621);
                        // The second argument to Rtd is 100 here as in every other branch, so
                        // between tables only the temperature changes the resistance shown.
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(621, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 1;
                break;

            case "2":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 312 is one degree above gain 3's top of 311, which keeps the bands
                        // contiguous.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(312);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(312, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(620);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(620, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 2;
                break;

            case "3":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(156);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(156, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(311);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(311, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 3;
                break;

            case "4":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(78);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(78, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(155);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(155, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 4;
                break;

            case "5":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(39);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(39, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(77);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(77, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 5;
                break;

            case "6":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 20 is the lowest temperature this table offers.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(20);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(20, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(38);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(38, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 6;
                break;
        }
    }

    /// <summary>
    /// Has the same structure and index rules as the tables above. The bands are gain 1 645..850, 2
    /// 334..644, 3 177..333, 4 99..176, 5 60..98, 6 40..59.
    /// </summary>
    private void UpDate_RTD_107R8()
    {
        switch (ComboBoxGain.Text) {
            case "1":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(645);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(645, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 1;
                break;

            case "2":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 334 is one degree above gain 3's top of 333, which keeps the bands
                        // contiguous.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(334);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(334, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(644);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(644, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 2;
                break;

            case "3":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(177);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(177, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(333);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(333, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 3;
                break;

            case "4":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(99);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(99, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(176);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(176, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 4;
                break;

            case "5":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(60);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(60, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(98);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(98, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 5;
                break;

            case "6":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 40 is the lowest temperature this table offers.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(40);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(40, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(59);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(59, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 6;
                break;
        }
    }

    /// <summary>
    /// Has the same structure and index rules as the tables above. The bands are gain 1 651..850, 2
    /// 339..650, 3 183..338, 4 104..182, 5 65..103, 6 45..64.
    /// </summary>
    private void UpDate_RTD_110()
    {
        switch (ComboBoxGain.Text) {
            case "1":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(651);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(651, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 1;
                break;

            case "2":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 339 is one degree above gain 3's top of 338, which keeps the bands
                        // contiguous.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(339);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(339, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(650);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(650, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 2;
                break;

            case "3":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(183);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(183, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(338);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(338, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 3;
                break;

            case "4":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(104);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(104, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(182);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(182, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 4;
                break;

            case "5":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(65);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(65, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(103);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(103, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 5;
                break;

            case "6":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 45 is the lowest temperature this table offers.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(45);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(45, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(64);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(64, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 6;
                break;
        }
    }

    /// <summary>
    /// Has the same structure and index rules as the tables above. The bands are gain 1 669..850, 2
    /// 356..668, 3 198..355, 4 119..197, 5 80..118, 6 60..79.
    /// </summary>
    private void UpDate_RTD_115R5()
    {
        switch (ComboBoxGain.Text) {
            case "1":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(669);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(669, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(850);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(850, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 1;
                break;

            case "2":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 356 is one degree above gain 3's top of 355, which keeps the bands
                        // contiguous.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(356);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(356, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(668);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(668, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 2;
                break;

            case "3":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(198);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(198, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(355);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(355, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 3;
                break;

            case "4":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(119);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(119, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(197);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(197, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 4;
                break;

            case "5":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 80 is one degree above gain 6's top of 79, so a temperature in 60..118
                        // belongs to exactly one of gains 5 and 6.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(80);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(80, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(118);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(118, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 5;
                break;

            case "6":
                switch (ComboBoxSpann.Text) {
                    case "Min":
                        // 60 is the lowest temperature this table offers and the highest lower
                        // limit among the five tables.
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(60);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(60, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 2;
                        break;
                    case "Max":
                        TextBoxTempHigh.Text = ModuleMicoPAQ.CelsiusDegreeToKelvin(79);
                        TextBoxRTDHigh.Text = ModuleXTR108.DecimalInStringToPoint(Strings.Format(ModuleXTR108.Rtd(79, 100), "##0.00"));
                        ModuleMicoPAQ.SpannIndex = 1;
                        break;
                }

                ModuleMicoPAQ.GainIndex = 6;
                break;
        }
    }

    #endregion

}
}
