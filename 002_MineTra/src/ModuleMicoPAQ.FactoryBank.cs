/*
 * Decodes byte blocks held in MicroPAQSerialBuffer into the text boxes of FormCalibration and into
 * the shared ModuleXTR108.TYPE and SharpEEArea. ReadFromCustomEEProm and ReadFromInitDataEEProm
 * first validate the buffer with InBufferCheckSumControl. They then pick a bank parser, by
 * ModuleXTR108.TYPE or by TypeOf201, and finally raise MessageReady. Every field is read at a
 * fixed offset from a base address, either as text from TwoBytesToString or as raw bytes turned
 * into characters. The factory-id decoders here write TYPE and ReadFromCustomEEProm reads it, so
 * the most recent factory decode decides how a later customer block is laid out.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace MineTra
{
    internal sealed partial class ModuleMicoPAQ
    {  
        /// <summary>
        /// Sets ModuleXTR108.TYPE and the zero-type and product-type boxes from the factory id text
        /// at Address and the product id text at Address + 2. TYPE 1, 2 and 4 are the values that
        /// ReadFromCustomEEProm later dispatches on. Both ids are written into their boxes before
        /// the switch, so they stay visible even when no branch matches.
        /// </summary>
        private static void SetupUnitId_485(int address)
        {
            int Address;
            Address = address;

            FormCalibration.Default.TextBoxFactoryId.Text = TwoBytesToString(Address);
            FormCalibration.Default.TextBoxProductId.Text = TwoBytesToString(Address + 2);

            // Matching is on exact text. For example, factory "86" with product "06" gives TYPE 4
            // with the zero type "STATIC OPC", and factory "85" gives TYPE 1 whatever the product
            // id is.
            switch (FormCalibration.Default.TextBoxFactoryId.Text)
            {
                case "85":
                    ModuleXTR108.TYPE = 1;
                    FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                    FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                    return;
                case "86":
                    // Under factory "86", products "02", "05" and "08" give TYPE 1, products "04"
                    // and "07" give TYPE 2, and product "06" gives TYPE 4. Each case returns at
                    // once, so only an unmatched product id reaches the message below.
                    switch (FormCalibration.Default.TextBoxProductId.Text)
                    {
                        case "02":
                            ModuleXTR108.TYPE = 1;
                            FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                            FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                            return;
                        case "04":
                            ModuleXTR108.TYPE = 2;
                            FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                            FormCalibration.Default.TextBoxProductType.Text = "SYMEZA NEW 201";
                            return;
                        case "05":
                            ModuleXTR108.TYPE = 1;
                            FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                            FormCalibration.Default.TextBoxProductType.Text = "OEM NEW 201";
                            return;
                        case "06":
                            ModuleXTR108.TYPE = 4;
                            FormCalibration.Default.TextBoxZeroType.Text = "STATIC OPC";
                            FormCalibration.Default.TextBoxProductType.Text = "OEM NEW 201";
                            return;
                        case "07":
                             ModuleXTR108.TYPE = 2;
                             FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                             FormCalibration.Default.TextBoxProductType.Text = "SYMEZA NEW 201";
                            return;
                        case "08": //OEM AGAINST BYPASS
                            ModuleXTR108.TYPE = 1;
                            FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                            FormCalibration.Default.TextBoxProductType.Text = "OEM NEW 201";
                            return;
                    }
                    // An unknown product id under "86" shows this message and breaks out, leaving
                    // TYPE and both type boxes as they were before the call.
                    MessageBox.Show(" Error in type / SetupUnitId_485 / Please update program");
                    break;
                // Factory id "FF" gives TYPE 1, and its product text names the id instead of a
                // product.
                case "FF":
                    ModuleXTR108.TYPE = 1;
                    FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                    FormCalibration.Default.TextBoxProductType.Text = "ID = FF   ";
                    return;
                // Any factory id other than "85", "86" and "FF" is treated as TYPE 2 and labelled
                // not calibrated.
                default:
                    ModuleXTR108.TYPE = 2;
                    FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                    FormCalibration.Default.TextBoxProductType.Text = "NOT CALIBRATED";
                    return;
            }

        }

        /// <summary>
        /// Decodes a customer block after a checksum check. The block layout is chosen by the
        /// current ModuleXTR108.TYPE, so TYPE must already be set by a factory decode for the right
        /// parser to run.
        /// </summary>
        private static void ReadFromCustomEEProm()
        {
            // Address starts at 0 and is passed by ref, so whatever value InBufferCheckSumControl
            // leaves in it becomes the base offset for the bank parsers.
            int Address = 0;

            if (InBufferCheckSumControl(ref Address))
                switch (ModuleXTR108.TYPE)
                {
                    // TYPE 1 data is split into two banks, with the second bank starting 32
                    // positions after the first.
                    case 1:
                        UpDateFromCustomerBufferBank_1(Address);
                        UpDateFromCustomerBufferBank_2(Address + 32);
                        break;
                    case 2:
                        UpDateFromCustomerBufferBankFloatingAscii(Address);
                        break;
                    // TYPE 4 uses the same floating ASCII parser as TYPE 2, so the two differ only
                    // in how they were labelled by the factory-id decoders.
                    case 4:
                        UpDateFromCustomerBufferBankFloatingAscii(Address);
                        break;
                    // An unknown TYPE returns before MessageReady is set. The checksum-failure
                    // path below still falls through and sets it.
                    default:
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) MessageBox.Show("Error in TYPE / UpDateFromBuffer ");
                        return;
                }
            else
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked && FormCalibrationControl.Default.CheckBoxMessage.Checked) MessageBox.Show("Error in checksum");
            
            // MessageReady is raised after a successful decode and also after a checksum failure.
            MessageReady = true;
        }
        /// <summary>
        /// Decodes the factory init block once the checksum passes. It chooses the parser from the
        /// TypeOf201 text, not from ModuleXTR108.TYPE, and then unlocks the factory-data fields and
        /// the update button.
        /// </summary>
        private static void ReadFromInitDataEEProm()
        {
            int Address = 0;
       

            if (InBufferCheckSumControl(ref Address))
            {
                // Only the exact texts "SPI" and "RS485" select a parser. "SPI" leads to
                // UpDateFromFactoryBufferBank, which also sets TYPE, while "RS485" leads to the
                // floating 485 parser, which leaves TYPE alone.
                switch (TypeOf201)
                {
                    case "SPI":
                        UpDateFromFactoryBufferBank(Address);
                        break;
                    case "RS485":
                        UpDateFromFactoryBufferBankFloating_485(Address);
                        break;
                    default:
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) MessageBox.Show("Error wrong type in /ReadFromInitDataEEProm ");
                        break;
                }

                // The three boxes and the update button are enabled whenever the checksum passes,
                // even when TypeOf201 matched neither text and nothing was decoded.
                FormCalibration.Default.TextBoxPcNumber.Enabled = true;
                FormCalibration.Default.TextBoxCalibrationDate.Enabled = true;
                FormCalibration.Default.TextBoxSerialNumber.Enabled = true;

                FormCalibration.Default.ButtonUpDateFactoryData.Enabled = true;
            }
            else
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked) MessageBox.Show("Error in checksum");

            // MessageReady is set on every path here, including a checksum failure and an unknown
            // type.
            MessageReady = true;
        }

        private static void UpDateFormXTRRegister(string SendString)
        {
        }
        /// <summary>
        /// Fills the sixteen register boxes and SharpEEArea from successive values at the base
        /// Address. Each box is parsed back as hex into the array, and UpDateUpDownBoxes runs only
        /// after all slots are written.
        /// </summary>
        private static void UpDateRegisterInFormFromEEprom(int address)
        {
            int Address;
            Address = address;

            FormCalibration.Default.TextRegister_0.Text = TwoBytesToString(Address);
            // Parsing is in hex, so box text "1A" stores 26. There is no try here, so box text
            // that is not hex throws FormatException and stops the remaining registers and the
            // final UpDateUpDownBoxes call.
            SharpEEArea[0] = int.Parse(FormCalibration.Default.TextRegister_0.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_1.Text = TwoBytesToString(Address + 2);
            SharpEEArea[1] = int.Parse(FormCalibration.Default.TextRegister_1.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_2.Text = TwoBytesToString(Address + 4);
            SharpEEArea[2] = int.Parse(FormCalibration.Default.TextRegister_2.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_3.Text = TwoBytesToString(Address + 6);
            SharpEEArea[3] = int.Parse(FormCalibration.Default.TextRegister_3.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_4.Text = TwoBytesToString(Address + 8);
            SharpEEArea[4] = int.Parse(FormCalibration.Default.TextRegister_4.Text, System.Globalization.NumberStyles.HexNumber);

            // When the product id box reads "02", register 5 takes a fixed text instead of the
            // buffer value, and SharpEEArea[5] is parsed from that text, so the fixed text "14"
            // stores 20.
            if (FormCalibration.Default.TextBoxProductId.Text == "02")
                FormCalibration.Default.TextRegister_5.Text = "14";
            else
                FormCalibration.Default.TextRegister_5.Text = TwoBytesToString(Address + 10);
            SharpEEArea[5] = int.Parse(FormCalibration.Default.TextRegister_5.Text, System.Globalization.NumberStyles.HexNumber);

            // Registers 6, 7, 10 and 15 take their offsets from the named constants, while the
            // other registers use literal offsets stepping by 2.
            FormCalibration.Default.TextRegister_6.Text = TwoBytesToString(Address + WRITE_CLEAR_EEPROM);
            SharpEEArea[6] = int.Parse(FormCalibration.Default.TextRegister_6.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_7.Text = TwoBytesToString(Address + WRITE_CALIBRATION_BLOCK);
            SharpEEArea[7] = int.Parse(FormCalibration.Default.TextRegister_7.Text, System.Globalization.NumberStyles.HexNumber);
            // The sensor box shows "0" only when register 7 parses to zero, and "1" for any other
            // value.
            if (SharpEEArea[7] == 0)
                FormCalibration.Default.TextBoxSensorBrak.Text = "0";
            else
                FormCalibration.Default.TextBoxSensorBrak.Text = "1";

            FormCalibration.Default.TextRegister_8.Text = TwoBytesToString(Address + 16);
            SharpEEArea[8] = int.Parse(FormCalibration.Default.TextRegister_8.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_9.Text = TwoBytesToString(Address + 18);
            SharpEEArea[9] = int.Parse(FormCalibration.Default.TextRegister_9.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_10.Text = TwoBytesToString(Address + WAIT_FOR_WRITE_XTR108_REGISTER);
            SharpEEArea[10] = int.Parse(FormCalibration.Default.TextRegister_10.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_11.Text = TwoBytesToString(Address + 22);
            // From register 11 onward, the array slot comes from a named constant instead of the
            // register number, so where each value lands depends on those constants.
            SharpEEArea[READ_CUSTOM_EEPROM] = int.Parse(FormCalibration.Default.TextRegister_11.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_12.Text = TwoBytesToString(Address + 24);
            SharpEEArea[WRITE_CLEAR_EEPROM] = int.Parse(FormCalibration.Default.TextRegister_12.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_13.Text = TwoBytesToString(Address + 26);
            SharpEEArea[READ_INIT_EEPROM] = int.Parse(FormCalibration.Default.TextRegister_13.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_14.Text = TwoBytesToString(Address + 28);
            SharpEEArea[WRITE_CALIBRATION_BLOCK] = int.Parse(FormCalibration.Default.TextRegister_14.Text, System.Globalization.NumberStyles.HexNumber);

            FormCalibration.Default.TextRegister_15.Text = TwoBytesToString(Address + WAIT_FOR_WRITE_XTR108_REGISTER_2);
            SharpEEArea[WRITE_CORRECTION_EEPROM] = int.Parse(FormCalibration.Default.TextRegister_15.Text, System.Globalization.NumberStyles.HexNumber);

            UpDateUpDownBoxes();
        }


        /// <summary>
        /// Decodes the factory block into the id, software, date, serial and PC boxes, and derives
        /// the product number from the serial and calibration date. It reads a ten-character name
        /// from raw bytes and then sets TYPE, either from the factory id or, while calibration
        /// runs, from the type combo box.
        /// </summary>
        private static void UpDateFromFactoryBufferBank(int address)
        {
            int Address;

            int CalibrationYear;
            int CalibrationMonth;
            int CalibrationDay;

            string WeekNumberStr;
            string TheWeekOfTheYear = "";
            Address = address;

            FormCalibration.Default.TextBoxFactoryId.Text = TwoBytesToString(Address);
            FormCalibration.Default.TextBoxProductId.Text = TwoBytesToString(Address + 2);
            FormCalibration.Default.TextBoxSoftWare.Text = TwoBytesToString(Address + 4);

            // The date text is three reads joined together. It is later split into two-character
            // year, month and day parts, so it needs at least six characters.
            FormCalibration.Default.TextBoxCalibrationDate.Text = "";
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 6);
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 8);
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 10);

            // The serial text is also three reads joined together, and its characters 2 to 5 begin
            // the product number.
            FormCalibration.Default.TextBoxSerialNumber.Text = "";
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + WRITE_CLEAR_EEPROM);
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + WRITE_CALIBRATION_BLOCK);
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + 16);

            FormCalibration.Default.TextBoxPcNumber.Text = TwoBytesToString(Address + 18);


            // This Substring sits outside the try, so serial text shorter than six characters
            // throws from this method.
            TheWeekOfTheYear = FormCalibration.Default.TextBoxSerialNumber.Text.Substring(2, 4);
            
            if (FormCalibration.Default.TextBoxCalibrationDate.Text != "FFFFFF")
            {
                try
                {
                    // The year is 2000 plus the decimal value of the first two characters. Because
                    // int.Parse is decimal here, hex letters in the date throw and end up in the
                    // catch below.
                    CalibrationYear = 2000 + int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(0, 2));
                    CalibrationMonth = int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(2, 2));
                    CalibrationDay = int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(4, 2));
                    DateTime CalibrationDate = new DateTime(CalibrationYear, CalibrationMonth, CalibrationDay);
                    // DatePart with Monday as the first day and FirstFourDays counts week 1 as the
                    // first week with at least four days in the new year, which gives a week
                    // number from 1 to 53.
                    WeekNumberStr = Microsoft.VisualBasic.DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.WeekOfYear, CalibrationDate, Microsoft.VisualBasic.FirstDayOfWeek.Monday, Microsoft.VisualBasic.FirstWeekOfYear.FirstFourDays).ToString().Trim();
                    // The week is padded to two digits: week 7 gives "07", and week 12 gives "12".
                    // For example, serial "12345678", week 7 and a date starting "21" give the
                    // product number "34560721".
                    TheWeekOfTheYear = TheWeekOfTheYear + "00".Substring(0, 2 - WeekNumberStr.Length) + WeekNumberStr + FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(0, 2);
                }
                catch (Exception)
                {
                    // A non-decimal date or an impossible one, such as month 13 or day 32,
                    // replaces the whole product number with "ERROR".
                    TheWeekOfTheYear = "ERROR";
                }
            }
            else
                TheWeekOfTheYear += FormCalibration.Default.TextBoxCalibrationDate.Text; 

            FormCalibration.Default.TextBoxProductNumber.Text = TheWeekOfTheYear;

            FormCalibration.Default.TextBoxEEName.Text = "";
            // The name is ten characters made from raw buffer bytes through Chr, with no hex
            // conversion. It starts at the offset WAIT_FOR_WRITE_XTR108_REGISTER and continues at
            // offsets 21 to 29.
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + WAIT_FOR_WRITE_XTR108_REGISTER]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 21]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 22]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 23]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 24]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 25]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 26]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 27]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 28]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 29]).ToString();
        

            // Outside a calibration run, the type comes from the factory id alone. Here "86"
            // always maps to TYPE 2, whatever the product id, and "FF" is labelled "SYMEZA OLD
            // 201".
            if (!Module1.CalibrationProgramRunning)
            {
                switch (FormCalibration.Default.TextBoxFactoryId.Text)
                {
                    case "85":
                        ModuleXTR108.TYPE = 1;
                        FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                        FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                        break;
                    case "86":
                        ModuleXTR108.TYPE = 2;
                        FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                        FormCalibration.Default.TextBoxProductType.Text = "SYMEZA NEW 201";
                        break;
                    case "FF":
                        ModuleXTR108.TYPE = 1;
                        FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                        FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                        break;
                    default:
                        ModuleXTR108.TYPE = 2;
                        FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                        FormCalibration.Default.TextBoxProductType.Text = "NOT CALIBRATED";
                        break;
                }
            }
            else
            {
                // While a calibration run is active, the combo box text overrides the stored
                // factory id. An unlisted text only shows a message and leaves TYPE and both type
                // boxes unchanged.
                switch (FormCalibrationControl.Default.ComboBoxTypeOf201.Text)
                {
                    case "Static 201":
                        ModuleXTR108.TYPE = 1;
                        FormCalibration.Default.TextBoxZeroType.Text = "STATIC";
                        FormCalibration.Default.TextBoxProductType.Text = "SYMEZA OLD 201";
                        break;
                    case "Floating 201":
                        ModuleXTR108.TYPE = 2;
                        FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                        FormCalibration.Default.TextBoxProductType.Text = "SYMEZA NEW 201";
                        break;
                    // "PeltaDor" shares TYPE 2 and FLOATING with "Floating 201" and differs only in
                    // the product text.
                    case "PeltaDor":
                        ModuleXTR108.TYPE = 2;
                        FormCalibration.Default.TextBoxZeroType.Text = "FLOATING";
                        FormCalibration.Default.TextBoxProductType.Text = "201 OEM 01";
                        break;
                    default:
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) MessageBox.Show(" Type of 201 not defined in Calibration 201 Form / Error in UpDateFromFactoryBufferBank ");
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the same fields, product number and name as UpDateFromFactoryBufferBank. It has no
        /// try around the date parsing, so a parse or DateTime exception reaches the caller, and it
        /// never touches ModuleXTR108.TYPE.
        /// </summary>
        private static void UpDateFromFactoryBufferBankFloating_SPI(int address)
        {
            int Address;

            int CalibrationYear;
            int CalibrationMonth;
            int CalibrationDay;

            string WeekNumberStr;
            string TheWeekOfTheYear = "";
            

            Address = address;

            FormCalibration.Default.TextBoxFactoryId.Text = TwoBytesToString(Address);
            FormCalibration.Default.TextBoxProductId.Text = TwoBytesToString(Address + 2);
            FormCalibration.Default.TextBoxSoftWare.Text = TwoBytesToString(Address + 4);

            FormCalibration.Default.TextBoxCalibrationDate.Text = "";
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 6);
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 8);
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 10);

            FormCalibration.Default.TextBoxSerialNumber.Text = "";
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + WRITE_CLEAR_EEPROM);
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + WRITE_CALIBRATION_BLOCK);
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + 16);

            FormCalibration.Default.TextBoxPcNumber.Text = TwoBytesToString(Address + 18);


            // As in the other readers, serial text shorter than six characters throws here.
            TheWeekOfTheYear = FormCalibration.Default.TextBoxSerialNumber.Text.Substring(2, 4);

            if (FormCalibration.Default.TextBoxCalibrationDate.Text != "FFFFFF")
            {
                CalibrationYear = 2000 + int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(0, 2));

                CalibrationMonth = int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(2, 2));
                CalibrationDay = int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(4, 2));
                DateTime CalibrationDate = new DateTime(CalibrationYear, CalibrationMonth, CalibrationDay);
                WeekNumberStr = Microsoft.VisualBasic.DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.WeekOfYear, CalibrationDate, Microsoft.VisualBasic.FirstDayOfWeek.Monday, Microsoft.VisualBasic.FirstWeekOfYear.FirstFourDays).ToString().Trim();

                // The product number is four serial characters, the two-digit week, and the
                // two-digit year text. Week 9 pads to "09".
                TheWeekOfTheYear = TheWeekOfTheYear + "00".Substring(0, 2 - WeekNumberStr.Length) + WeekNumberStr + FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(0, 2);
            }
            else
                TheWeekOfTheYear += FormCalibration.Default.TextBoxCalibrationDate.Text; 

            FormCalibration.Default.TextBoxProductNumber.Text = TheWeekOfTheYear;

            FormCalibration.Default.TextBoxEEName.Text = "";
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + WAIT_FOR_WRITE_XTR108_REGISTER]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 21]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 22]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 23]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 24]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 25]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 26]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 27]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 28]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 29]).ToString();
        }
        /// <summary>
        /// Reads the same factory fields, product number and name as the other factory readers,
        /// then adds a twelve-character program version. It does not set ModuleXTR108.TYPE, so the
        /// type in force stays whatever an earlier decode set.
        /// </summary>
        private static void UpDateFromFactoryBufferBankFloating_485(int address)
        {
            int Address;

            int CalibrationYear;
            int CalibrationMonth;
            int CalibrationDay;

            string WeekNumberStr;
            string TheWeekOfTheYear = "";


            Address = address;

            FormCalibration.Default.TextBoxFactoryId.Text = TwoBytesToString(Address);
            FormCalibration.Default.TextBoxProductId.Text = TwoBytesToString(Address + 2);
            FormCalibration.Default.TextBoxSoftWare.Text = TwoBytesToString(Address + 4);

            FormCalibration.Default.TextBoxCalibrationDate.Text = "";
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 6);
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 8);
            FormCalibration.Default.TextBoxCalibrationDate.Text += TwoBytesToString(Address + 10);

            FormCalibration.Default.TextBoxSerialNumber.Text = "";
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + WRITE_CLEAR_EEPROM);
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + WRITE_CALIBRATION_BLOCK);
            FormCalibration.Default.TextBoxSerialNumber.Text += TwoBytesToString(Address + 16);

            FormCalibration.Default.TextBoxPcNumber.Text = TwoBytesToString(Address + 18);


            TheWeekOfTheYear = FormCalibration.Default.TextBoxSerialNumber.Text.Substring(2, 4);

            // The date handling matches UpDateFromFactoryBufferBank: text exactly "FFFFFF" is
            // appended as is, and any parse or date error turns the product number into "ERROR".
            if (FormCalibration.Default.TextBoxCalibrationDate.Text != "FFFFFF")
            {
                try
                {
                    CalibrationYear = 2000 + int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(0, 2));
                    CalibrationMonth = int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(2, 2));
                    CalibrationDay = int.Parse(FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(4, 2));
                    DateTime CalibrationDate = new DateTime(CalibrationYear, CalibrationMonth, CalibrationDay);
                    WeekNumberStr = Microsoft.VisualBasic.DateAndTime.DatePart(Microsoft.VisualBasic.DateInterval.WeekOfYear, CalibrationDate, Microsoft.VisualBasic.FirstDayOfWeek.Monday, Microsoft.VisualBasic.FirstWeekOfYear.FirstFourDays).ToString().Trim();

                    TheWeekOfTheYear = TheWeekOfTheYear + "00".Substring(0, 2 - WeekNumberStr.Length) + WeekNumberStr + FormCalibration.Default.TextBoxCalibrationDate.Text.Substring(0, 2);
                }
                catch (Exception)
                {
                    TheWeekOfTheYear = "ERROR";
                }
            }
            else
                TheWeekOfTheYear += FormCalibration.Default.TextBoxCalibrationDate.Text;

            FormCalibration.Default.TextBoxProductNumber.Text = TheWeekOfTheYear;

            FormCalibration.Default.TextBoxEEName.Text = "";
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + WAIT_FOR_WRITE_XTR108_REGISTER]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 21]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 22]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 23]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 24]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 25]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 26]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 27]).ToString();

            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 28]).ToString();
            FormCalibration.Default.TextBoxEEName.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 29]).ToString();

            
            // The version is built from raw bytes at offsets 31 to 42, except that the tenth
            // character comes from the offset WAIT_FOR_WRITE_XTR108_REGISTER_3. Any exception,
            // such as an index past the end of the buffer, is swallowed and leaves the characters
            // already added in the box.
            try
            {
                FormCalibration.Default.TextBoxProgramVer.Text = "";
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 31]).ToString();

                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 32]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 33]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 34]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 35]).ToString();

                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 36]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 37]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 38]).ToString();

                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 39]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + WAIT_FOR_WRITE_XTR108_REGISTER_3]).ToString();

                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 41]).ToString();
                FormCalibration.Default.TextBoxProgramVer.Text += Microsoft.VisualBasic.Strings.Chr(MicroPAQSerialBuffer[Address + 42]).ToString();
            }
            catch (Exception)
            {
            }
        }

    }
}
