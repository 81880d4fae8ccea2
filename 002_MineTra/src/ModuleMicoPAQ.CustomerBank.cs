/*
 * Turns reply data held in MicroPAQSerialBuffer into calibration form fields, CustomerSetting
 * values and PcMeasureArray entries, and judges the replies that follow write commands. The
 * customer readers use one of two layouts. In one, each buffer byte is one character at a fixed
 * offset from the given address. In the other, each character is two ASCII hex digits read in
 * sequence. Most write handlers start at index 0, pass it by ref to InBufferCheckSumControl, and
 * then test the byte at that index against the ACK and NAK codes. Failures reach the user only
 * when CheckBoxMessage is checked, and some handlers also record them in Module1.CommandStatus or
 * MicroPaqCommandStatus.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace MineTra
{
    sealed partial class ModuleMicoPAQ
    {

        /// <summary>
        /// Sets the current and P correction texts from the two-character flag read at
        /// OffsetAddress. Only "01" takes values from the buffer. "00", "55" and any other flag
        /// fill in the fixed pair "32" and "FF", so an unexpected flag still leaves both boxes with
        /// valid text rather than stale text.
        /// </summary>
        private static void UpDateCorrectionFactoryFloating_485(int OffsetAddress)
        {
            String CorrectionFloating = null;

            CorrectionFloating = TwoBytesToString(OffsetAddress);
            switch (CorrectionFloating)
            {
                case "00":
                    FormCalibration.Default.TextBoxICorrection.Text = "32";
                    FormCalibration.Default.TextBoxPCorrection.Text = "FF";
                    break;
                case "55":
                    //No division by 16 on 485
                    FormCalibration.Default.TextBoxICorrection.Text = "32";
                    FormCalibration.Default.TextBoxPCorrection.Text = "FF";
                    break;

                case "01":
                    //No division by 16 on 485
                    FormCalibration.Default.TextBoxICorrection.Text = TwoBytesToString(OffsetAddress + 2);
                    FormCalibration.Default.TextBoxPCorrection.Text = TwoBytesToString(OffsetAddress + 4);
                    break;
                default:
                    FormCalibration.Default.TextBoxICorrection.Text = "32";
                    FormCalibration.Default.TextBoxPCorrection.Text = "FF";
                    break;

            }

        }

        /// <summary>
        /// Reads customer settings stored one character per buffer byte, at fixed offsets from
        /// address. The tag starts at offset 0 and has WRITE_CORRECTION_EEPROM + 1 characters,
        /// because the loop bound is inclusive. Upper range is at 16 to 19, lower range is four
        /// characters from WAIT_FOR_WRITE_XTR108_REGISTER, connection is at 24 to 25, R
        /// compensation at 26 to 29, and RTD type is two characters from
        /// WAIT_FOR_WRITE_XTR108_REGISTER_2. Each field is shown in its text box and then copied to
        /// CustomerSetting. Reads index by address1 plus these offsets; countAddress is only
        /// counted.
        /// </summary>
        private static void UpDateFromCustomerBufferBank_1(int address)
        {
            var address1 = 0;

            var loopIdx = 0;
            var countAddress = 0;
            address1 = address; //for use as working address
            countAddress = address1;
            // Each box is cleared before its loop because the loops append with +=; without this,
            // text from an earlier read would prefix the new value.
            FormCalibration.Default.TextBoxTag.Text = "";
            for( loopIdx = 0; loopIdx <= WRITE_CORRECTION_EEPROM; loopIdx++){
                FormCalibration.Default.TextBoxTag.Text += Strings.Chr(MicroPAQSerialBuffer[(address1 + loopIdx)]).ToString();
                countAddress = countAddress + 1;
            }
            // CustomerSetting takes the text box content, so it holds Chr of every byte in the tag
            // span, including any zero bytes.
            CustomerSetting.Tag = FormCalibration.Default.TextBoxTag.Text;
            FormCalibration.Default.TextBoxUpperRange.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                FormCalibration.Default.TextBoxUpperRange.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 16 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.UpperRange = FormCalibration.Default.TextBoxUpperRange.Text;
            FormCalibration.Default.TextBoxLowerRange.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                FormCalibration.Default.TextBoxLowerRange.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + WAIT_FOR_WRITE_XTR108_REGISTER + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.LowerRange = FormCalibration.Default.TextBoxLowerRange.Text;
            FormCalibration.Default.TextBoxConnection.Text = "";
            for (loopIdx = 0; loopIdx <= 1; loopIdx++) {
                FormCalibration.Default.TextBoxConnection.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 24 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            // Convert.ToByte parses the two characters as decimal text, so "03" becomes 3.
            // Non-digit text throws FormatException and values above 255 throw OverflowException,
            // which stops the method with the earlier fields already updated.
            CustomerSetting.Connection = System.Convert.ToByte(FormCalibration.Default.TextBoxConnection.Text);
            FormCalibration.Default.TextBoxRCompensation.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                FormCalibration.Default.TextBoxRCompensation.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 26 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            // For example, "0120" gives 120. Text that is not a number throws FormatException
            // before RTD type is read.
            CustomerSetting.RCompensation = System.Convert.ToInt32(FormCalibration.Default.TextBoxRCompensation.Text);
            FormCalibration.Default.TextBoxRTDType.Text = "";
            for (loopIdx = 0; loopIdx <= 1; loopIdx++) {
                FormCalibration.Default.TextBoxRTDType.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + WAIT_FOR_WRITE_XTR108_REGISTER_2 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            // RTD type is parsed the same way as connection and is the last field, so a parse
            // failure here leaves every other field already written.
            CustomerSetting.RTDType = System.Convert.ToByte(FormCalibration.Default.TextBoxRTDType.Text);

        }
        /// <summary>
        /// Reads the error corrections of the lower and upper calibration points, five characters
        /// each, at offsets 0 to 4 and 5 to 9 from address, one character per byte. Each value
        /// passes through ModuleXTR108.DecimalInStringToPoint before it is shown and stored in
        /// CustomerSetting. The reads are indexed by countAddress; loopIdx is only counted.
        /// </summary>
        private static void UpDateFromCustomerBufferBank_2(int address)
        {
            var loopIdx = 0;
            int address1 = 0;
            var countAddress = 0;
            address1 = address;
            address1 = address; //for use as working address
            loopIdx = 0;
            countAddress = 0;
            loopIdx = address1;
            //  Error Correction of lower calibration point
            FormCalibration.Default.TextBoxErrorCorrectionLower.Text = "";
            for (countAddress = 0; countAddress <= 4; countAddress++) {
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + countAddress]).ToString();
                loopIdx = loopIdx + 1;
            }
            // An empty text becomes "0.00" and is stored as is. Otherwise the
            // DecimalInStringToPoint result replaces the text, and that same result is stored, so
            // box and setting always match.
            if (String.IsNullOrEmpty(FormCalibration.Default.TextBoxErrorCorrectionLower.Text)) { 
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text = "0.00";
                CustomerSetting.ErrorCorrectionLower = FormCalibration.Default.TextBoxErrorCorrectionLower.Text;
            }
            else
            {
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text = ModuleXTR108.DecimalInStringToPoint(FormCalibration.Default.TextBoxErrorCorrectionLower.Text);
                CustomerSetting.ErrorCorrectionLower = FormCalibration.Default.TextBoxErrorCorrectionLower.Text;
            }
            //  Error Correction of upper calibration point
            FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = "";
            for (countAddress = 0; countAddress <= 4; countAddress++) {
                // The upper value starts 5 past address1, directly after the five lower
                // characters.
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text += Strings.Chr(MicroPAQSerialBuffer[(address1 + 5 + countAddress)]).ToString();
                loopIdx = loopIdx + 1;
            }
            if (String.IsNullOrEmpty(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text)) {
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = "0.00";
                CustomerSetting.ErrorCorrectionUpper = FormCalibration.Default.TextBoxErrorCorrectionUpper.Text;
            }
            else
            {
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = ModuleXTR108.DecimalInStringToPoint(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text);
                CustomerSetting.ErrorCorrectionUpper = FormCalibration.Default.TextBoxErrorCorrectionUpper.Text;
            }

        }
        /// <summary>
        /// Reads the whole customer block where each character is sent as two ASCII hex digits,
        /// walking the buffer from address in steps of 2. The fields and their character counts, in
        /// order, are: tag (WRITE_CORRECTION_EEPROM + 1), upper range 4, lower range 4, connection
        /// 2, R compensation 4, RTD type 2, lower and upper error correction 5 each, and sensor
        /// break 1. After the tag this is 27 characters, or 54 buffer bytes. Unlike the one-byte
        /// readers, the error corrections here are stored unchanged, and the sensor break only
        /// reaches its text box.
        /// </summary>
        private static void UpDateFromCustomerBufferBankFloating(int address)
        {
            var address1 = 0;
            
            var loopIdx = 0;
            var countAddress = 0;
            byte HighLowByte = 0;
            address1 = address; //for use as working address
            countAddress = 0;
            FormCalibration.Default.TextBoxTag.Text = "";
            for ( loopIdx = 0; loopIdx <= WRITE_CORRECTION_EEPROM; loopIdx++) {
                // The first digit's value times 16, ORed with the second digit's value, forms one
                // byte. If AsciiToValue gives 4 and 1, the byte is 4 * 16 | 1 = 65 and Chr(65)
                // appends "A". The cast keeps only the low eight bits of the product, so a first
                // value above 15 loses its high bits.
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxTag.Text += Strings.Chr(HighLowByte).ToString();
                // countAddress, not loopIdx, is the read position, and it carries over from field
                // to field. The order of these blocks therefore fixes the layout, and changing one
                // count shifts every later field.
                countAddress = countAddress + 2;
            }
            CustomerSetting.Tag = FormCalibration.Default.TextBoxTag.Text;
            FormCalibration.Default.TextBoxUpperRange.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxUpperRange.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            CustomerSetting.UpperRange = FormCalibration.Default.TextBoxUpperRange.Text;
            FormCalibration.Default.TextBoxLowerRange.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxLowerRange.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            CustomerSetting.LowerRange = FormCalibration.Default.TextBoxLowerRange.Text;


            FormCalibration.Default.TextBoxConnection.Text = "";
            for (loopIdx = 0; loopIdx <= 1; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxConnection.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            // Connection is parsed as decimal text after decoding, so the decoded characters must
            // be digits. For example, "02" gives 2; anything else throws before the later fields
            // are read.
            CustomerSetting.Connection = System.Convert.ToByte(FormCalibration.Default.TextBoxConnection.Text);
            FormCalibration.Default.TextBoxRCompensation.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxRCompensation.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            CustomerSetting.RCompensation = System.Convert.ToInt32(FormCalibration.Default.TextBoxRCompensation.Text);
            FormCalibration.Default.TextBoxRTDType.Text = "";
            for (loopIdx = 0; loopIdx <= 1; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxRTDType.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            CustomerSetting.RTDType = System.Convert.ToByte(FormCalibration.Default.TextBoxRTDType.Text);
            // Error Correction of lower calibration point
            FormCalibration.Default.TextBoxErrorCorrectionLower.Text = "";
            // The error corrections follow the RTD type directly in the hex-pair stream, 10 buffer
            // bytes each.
            for (loopIdx = 0; loopIdx <= 4; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            CustomerSetting.ErrorCorrectionLower = FormCalibration.Default.TextBoxErrorCorrectionLower.Text;
            // Error Correction of upper calibration point
            FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = "";
            for (loopIdx = 0; loopIdx <= 4; loopIdx++) {
                HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
                HighLowByte = (byte) (HighLowByte * 16);
                HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text += Strings.Chr(HighLowByte).ToString();
                countAddress = countAddress + 2;
            }
            CustomerSetting.ErrorCorrectionUpper = FormCalibration.Default.TextBoxErrorCorrectionUpper.Text;
            FormCalibration.Default.TextBoxSensorBrak.Text = "";
            // The sensor break is a single decoded character, so it has no loop, and this read
            // ends the block.
            HighLowByte = AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress]);
            HighLowByte = (byte) (HighLowByte * 16);
            HighLowByte |= AsciiToValue(MicroPAQSerialBuffer[address1 + countAddress + 1]);
            FormCalibration.Default.TextBoxSensorBrak.Text += Strings.Chr(HighLowByte).ToString();
            countAddress = countAddress + 2;

        }
        //********************************************************************
        //purpose        : 
        //             returns Customer buffer in ASCII
        //********************************************************************
        private static void UpDateFromCustomerBufferBankFloatingAscii(int address)
        {
            // Reads the same first six fields at the same offsets as
            // UpDateFromCustomerBufferBank_1, one character per byte. It then sets UnderOverScale
            // and reads the lower and upper error corrections at offsets 32 to 36 and 37 to 41,
            // passing each through DecimalInStringToPoint. Last comes a one-character sensor break
            // at offset 42 that only reaches its text box, so the block spans offsets 0 to 42 from
            // address.
            var address1 = 0;
            
            var loopIdx = 0;
            var countAddress = 0;
            address1 = address; //for use as working address
            countAddress = address1;
            FormCalibration.Default.TextBoxTag.Text = "";
            for (loopIdx = 0; loopIdx <= WRITE_CORRECTION_EEPROM; loopIdx++) {
                FormCalibration.Default.TextBoxTag.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.Tag = FormCalibration.Default.TextBoxTag.Text;
            FormCalibration.Default.TextBoxUpperRange.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                FormCalibration.Default.TextBoxUpperRange.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 16 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.UpperRange = FormCalibration.Default.TextBoxUpperRange.Text;
            FormCalibration.Default.TextBoxLowerRange.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                FormCalibration.Default.TextBoxLowerRange.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + WAIT_FOR_WRITE_XTR108_REGISTER + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.LowerRange = FormCalibration.Default.TextBoxLowerRange.Text;
            // UnderOverScale is not read from the buffer; every call sets it to 0xFF.
            CustomerSetting.UnderOverScale = 0xFF;
            FormCalibration.Default.TextBoxConnection.Text = "";
            for (loopIdx = 0; loopIdx <= 1; loopIdx++) {
                FormCalibration.Default.TextBoxConnection.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 24 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.Connection = System.Convert.ToByte(FormCalibration.Default.TextBoxConnection.Text);
            FormCalibration.Default.TextBoxRCompensation.Text = "";
            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                FormCalibration.Default.TextBoxRCompensation.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 26 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.RCompensation = System.Convert.ToInt32(FormCalibration.Default.TextBoxRCompensation.Text);
            FormCalibration.Default.TextBoxRTDType.Text = "";
            for (loopIdx = 0; loopIdx <= 1; loopIdx++) {
                FormCalibration.Default.TextBoxRTDType.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + WAIT_FOR_WRITE_XTR108_REGISTER_2 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            CustomerSetting.RTDType = System.Convert.ToByte(FormCalibration.Default.TextBoxRTDType.Text);
            // Error Correction of lower calibration point
            FormCalibration.Default.TextBoxErrorCorrectionLower.Text = "";
            for (loopIdx = 0; loopIdx <= 4; loopIdx++) {
                // The lower error correction begins at 32, after the RTD type field; the upper one
                // starts five bytes later at 37.
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 32 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            if (String.IsNullOrEmpty(FormCalibration.Default.TextBoxErrorCorrectionLower.Text)) {
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text = "0.00";
                CustomerSetting.ErrorCorrectionLower = FormCalibration.Default.TextBoxErrorCorrectionLower.Text;
            }
            else
            {
                FormCalibration.Default.TextBoxErrorCorrectionLower.Text = ModuleXTR108.DecimalInStringToPoint(FormCalibration.Default.TextBoxErrorCorrectionLower.Text);
                CustomerSetting.ErrorCorrectionLower = FormCalibration.Default.TextBoxErrorCorrectionLower.Text;
            }
            // Error Correction of upper calibration point
            FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = "";
            for (loopIdx = 0; loopIdx <= 4; loopIdx++) {
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 37 + loopIdx]).ToString();
                countAddress = countAddress + 1;
            }
            if (String.IsNullOrEmpty(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text)) { 
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = "0.00";
                CustomerSetting.ErrorCorrectionUpper = FormCalibration.Default.TextBoxErrorCorrectionUpper.Text;
            }
            else
            {
                FormCalibration.Default.TextBoxErrorCorrectionUpper.Text = ModuleXTR108.DecimalInStringToPoint(FormCalibration.Default.TextBoxErrorCorrectionUpper.Text);
                CustomerSetting.ErrorCorrectionUpper = FormCalibration.Default.TextBoxErrorCorrectionUpper.Text;
            }
            FormCalibration.Default.TextBoxSensorBrak.Text = "";
            // Only the byte at offset 42 is read for the sensor break, and CustomerSetting is not
            // updated with it.
            FormCalibration.Default.TextBoxSensorBrak.Text += Strings.Chr(MicroPAQSerialBuffer[address1 + 42]).ToString();
            countAddress = countAddress + 1;

        }
        //********************************************************************
        //purpose        : reads four ASCII hex digits as one value
        //                 and adds each digit to the check sum
        //********************************************************************
        private static int ReadHexWord(ref int address1, ref long CheckSumCalculated)
        {
            // Builds one value from four digits, most significant first, and adds each digit's own
            // value, not the word, to the running sum. For example, digit values 1, 10, 2 and 15
            // give 1*4096 + 10*256 + 2*16 + 15 = 6703 and add 28 to the sum. address1 moves
            // forward by 4 through ref, so successive calls read consecutive words.
            var InValueDec = 0;
            var loopIdx = 0;

            for (loopIdx = 0; loopIdx <= 3; loopIdx++) {
                InValueDec = InValueDec * 16 + AsciiToValue(MicroPAQSerialBuffer[address1]);
                CheckSumCalculated += AsciiToValue(MicroPAQSerialBuffer[address1]);
                address1++;
            }
            return InValueDec;
        }
        //********************************************************************
        //purpose        : 
        //             returns Calibration buffer in  ASCII
        //********************************************************************
        private static void UpDateFromFactoryCalibrationBufferBank(int address)
        {
            // Fills PcMeasureArray from four-digit words. Ranges 1 to 5, gains 1 to 6 and spans 1
            // to 2 make 60 cells, each with LowCurrent, HighCurrent and HighCurrent_2, which is
            // 720 characters. Cell [6,1,1] follows with 12 more characters. Four characters are
            // then skipped, and the eight-digit stored checksum at offsets 736 to 743 goes to
            // PcCalibrationChecksum.
            var address1 = 0;
            long CheckSumCalculated = 0;
            long ChecksumRead = 0;
            var loopIdx = 0;
            
            PcRangeIndex = 1;
            PcGainIndex = 1;
            PcSpannIndex = 1;
            address1 = address; //for use as working address            
            CheckSumCalculated = 0;

            // PcRangeIndex, PcGainIndex and PcSpannIndex are shared fields used as loop counters.
            // The assignments of 1 above are overwritten, and after the loops the fields hold 6, 7
            // and 3.
            for (PcRangeIndex = 1; PcRangeIndex <= 5; PcRangeIndex++)
            {
                for (PcGainIndex = 1; PcGainIndex <= 6; PcGainIndex++)
                {
                    for (PcSpannIndex = 1; PcSpannIndex <= 2; PcSpannIndex++)
                    {
                        // The order within a cell fixes the layout: low, high, then high_2, each
                        // read by one ReadHexWord call that also feeds CheckSumCalculated.
                        PcMeasureArray[PcRangeIndex, PcGainIndex, PcSpannIndex].LowCurrent = ReadHexWord(ref address1, ref CheckSumCalculated);
                        PcMeasureArray[PcRangeIndex, PcGainIndex, PcSpannIndex].HighCurrent = ReadHexWord(ref address1, ref CheckSumCalculated);
                        PcMeasureArray[PcRangeIndex, PcGainIndex, PcSpannIndex].HighCurrent_2 = ReadHexWord(ref address1, ref CheckSumCalculated);
                    }
                }
            }

            // Cell [6,1,1] lies outside the range, gain and span grid and is read once after it,
            // with the same three-word order.
            PcMeasureArray[6, 1, 1].LowCurrent = ReadHexWord(ref address1, ref CheckSumCalculated);
            PcMeasureArray[6, 1, 1].HighCurrent = ReadHexWord(ref address1, ref CheckSumCalculated);
            PcMeasureArray[6, 1, 1].HighCurrent_2 = ReadHexWord(ref address1, ref CheckSumCalculated);
            // The four characters between the last word and the stored checksum are skipped and
            // not added to CheckSumCalculated.
            address1 += 4;
            //HEX To DEC, stored check sum of eight digits
            for (loopIdx = 0; loopIdx <= 7; loopIdx++) {
                // The checksum is eight digits, most significant first. At most it reaches 16^8 -
                // 1 when each digit value is 15 or less, which fits in a long, so the cast to
                // ulong keeps the value.
                ChecksumRead = ChecksumRead * 16 + AsciiToValue(MicroPAQSerialBuffer[address1]);
                address1++;
            }
            PcCalibrationChecksum = (ulong) ChecksumRead;


        }
        //********************************************************************
        //purpose        : Writes to XTR108 - Devide 201 B.
        //********************************************************************
        private static void WriteXTR108Register()
        {

            // Judges the reply to a register write by TypeOf201. For "SPI", a failed checksum
            // shows "Error in checksum", a reply byte that is neither ACK nor NAK shows a write
            // error, and ACK passes silently. For "RS485", only a false checksum result with an
            // ACK byte triggers the status scan. Any other type shows a write error. Every message
            // depends on CheckBoxMessage.
            var address1 = 0;
            // SPIrs485 is a copy of TypeOf201 taken once; the nested switch below reads TypeOf201
            // again.
            var SPIrs485 = TypeOf201;
            switch (SPIrs485) {
                case "SPI":
                    if (InBufferCheckSumControl(ref address1))
                    {
                        if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK)
                        {
                            if (MicroPAQSerialBuffer[address1] == (byte) MicroPaqStateDef.COMMAND_STATUS_NAK)
                            {
                                // While TypeOf201 still reads "SPI", a NAK matches the empty case
                                // and reaches the outer break with no message. Only an "RS485"
                                // value reports the NAK and returns.
                                switch (TypeOf201) {
                                    case "SPI":
                                        break;
                                        // no action
                                    case "RS485":
                                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                                        {
                                            MessageBox.Show("Error writing to register");
                                        }
                                        return;
                                }
                            }
                            else
                            {
                                if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                                {
                                    MessageBox.Show("Error writing to register");
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Ack answer
                        }
                    }
                    else
                    {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                        {
                            MessageBox.Show("Error in checksum");
                        }
                        return;
                    }
                    break;
                case "RS485":
                    // This branch acts only when InBufferCheckSumControl returns false and the
                    // byte at address1 is ACK. In every other case Module1.CommandStatus is left
                    // unchanged and nothing is shown.
                    if (!InBufferCheckSumControl(ref address1))
                    {
                        if (MicroPAQSerialBuffer[address1] == (byte) MicroPaqStateDef.COMMAND_STATUS_ACK)
                        {
                            Module1.CommandStatus = "START";
                            // The scan moves past the ACK one byte at a time until it reaches a
                            // zero byte, and marks "ERROR" on any NAK before that zero, so it
                            // needs a zero after the reply. For example, bytes ACK, NAK, 0 yield
                            // "ERROR", while ACK, 0 leave "START".
                            while (MicroPAQSerialBuffer[address1] != 0)
                            {
                                address1++;
                                if (MicroPAQSerialBuffer[address1] == (byte) MicroPaqStateDef.COMMAND_STATUS_NAK)
                                {
                                    Module1.CommandStatus = "ERROR";
                                }
                            }
                            // CommandStatus stays "START" unless the scan found a NAK.
                        }
                    }
                    break;
                default:
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked)
                    {
                        MessageBox.Show("Error writing to register");
                    }
                    break;
            }

        }
        /// <summary>
        /// Reports a failed checksum or a non-ACK reply, each with its own message, and returns. An
        /// ACK ends the method with nothing further and no status field set.
        /// </summary>
        private static void  WriteSharpEEProm()
        {
            var address1 = 0;
            
            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error writing to EE prom");
                        }
                        return;
                }
            } else { 
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        MessageBox.Show("Error in checksum");
                }
                return;
            }
        }
        /// <summary>
        /// Same checks and messages as WriteSharpEEProm. The method is void and changes no status
        /// field, so a caller learns of a failure only through the message box.
        /// </summary>
        private static void WriteCorrectionEEProm()
        {
            var address1 = 0;
   

            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error writing to EE prom");
                        }
                        return;
                }
            } else { 
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        MessageBox.Show("Error in checksum");
                }
                return;
            }
            return;
        }
        /// <summary>
        /// A failed checksum or a non-ACK reply sets MicroPaqCommandStatus to false with no
        /// message. Success never sets it to true, so its earlier value stands. On ACK the print
        /// serial is padded to six characters: "123" gives "000" + "123" = "000123". More than six
        /// characters makes the Substring length negative and throws ArgumentOutOfRangeException.
        /// </summary>
        private static void WriteCalibrationEEpromAnswer()
        {
            var address1 = 0;
           
            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                        MicroPaqCommandStatus = false;
                        return;
                } else {

                    //Create print string for serial number
                    FormCalibrationControl.Default.SerieNoPrint = ("000000".Substring(0, 6 -  FormFacoryCalibrationMicroPAQ.Default.TextBoxSerialNumber.Text.Length) + FormFacoryCalibrationMicroPAQ.Default.TextBoxSerialNumber.Text);
                    // The print string was built before this increment, so it carries the serial
                    // just written. The registry value MicroPaqLastSerialNumber under
                    // RegisterPath, and both serial text boxes, then show the next number.
                    if (NewDevice == true) {
                        FactorySettings.SerialNumber++;
                        Microsoft.Win32.Registry.SetValue(RegisterPath, "MicroPaqLastSerialNumber", FactorySettings.SerialNumber);
                        FormCalibration.Default.TextBoxSerialNumber.Text =  FactorySettings.SerialNumber.ToString();
                        FormFacoryCalibrationMicroPAQ.Default.TextBoxSerialNumber.Text =  FactorySettings.SerialNumber.ToString();

                    }
                }
            } else { 
                    MicroPaqCommandStatus = false;
                        return;
            }
        }

        /// <summary>
        /// Same pattern for the clear command: a checksum failure or non-ACK reply shows its
        /// message when enabled and returns, and ACK does nothing more.
        /// </summary>
        private static void  WriteClearEEMemory()
        {
            var address1 = 0;
            
            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                    
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error clearing  EE prom");
                        }
                        return;
                }
            } else { 
                if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        MessageBox.Show("Error in checksum");
                }
                    return;
            }
        }
        /// <summary>
        /// Sets Module1.CommandStatus to "ERROR" before any message on both failure paths, so code
        /// reading that field sees the failure even with messages off. On ACK the field is left as
        /// it was.
        /// </summary>
        private static void WriteCalibrationString()
        {

            var address1 = 0;
            
            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                        Module1.CommandStatus = "ERROR";
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error writing calibration to EE prom");
                        }
                        return;
                }
            } else { 
                    Module1.CommandStatus = "ERROR";
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        MessageBox.Show("Error in checksum");
                    }
                return;
            }
        }
        /// <summary>
        /// Reports only a non-ACK reply after a passing checksum, and names a NAK separately from
        /// other bytes. A failed checksum returns with no message and no status change.
        /// </summary>
        private static void WriteInitEEProm()
        {
            var address1 = 0;
            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                    if (MicroPAQSerialBuffer[address1] == (byte) MicroPaqStateDef.COMMAND_STATUS_NAK) {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error writing to EE prom Answer = NAK ");
                        }
                        return;
                    } else {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error writing to EE prom");
                        }
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// When the checksum passes but the reply is not ACK, builds a dump of the reply starting
        /// at address1. STX, ETX and NAK appear by name and other bytes as decimal numbers, each
        /// followed by a space. The header line and the message box both depend on CheckBoxMessage,
        /// so with it unchecked the dump is built but not shown.
        /// </summary>
        private static void WriteToCustomEEProm()
        {
            var address1 = 0;
           
            if (InBufferCheckSumControl(ref address1)) {
                if (MicroPAQSerialBuffer[address1] != (byte) MicroPaqStateDef.COMMAND_STATUS_ACK) {
                    string funcRetValue = "";
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        funcRetValue = "Error writing customer area to EE prom " + "\r\n" + "Buffer = ";
                    }
                    var loopIdx = 0;
                    // The loop covers at most address1 to address1 + 100 and reads one byte ahead.
                    // When that next byte is zero, loopIdx jumps to address1 + 101 and the
                    // increment ends the loop. For example, NAK, 65, 0 give "NAK 65 ".
                    for (loopIdx = address1; loopIdx <= address1 + 100; loopIdx++) {
                        if (MicroPAQSerialBuffer[loopIdx] == (byte) MicroPaqStateDef.COMMAND_STATUS_STX) {
                                funcRetValue = funcRetValue + "STX" + " ";
                        } else {
                            if (MicroPAQSerialBuffer[loopIdx] == (byte) MicroPaqStateDef.COMMAND_STATUS_ETX) {
                                    funcRetValue = funcRetValue + "ETX" + " ";
                            } else {
                                if (MicroPAQSerialBuffer[loopIdx] == (byte) MicroPaqStateDef.COMMAND_STATUS_NAK) {
                                    funcRetValue = funcRetValue + "NAK" + " ";
                                } else {
                                        funcRetValue = funcRetValue + (MicroPAQSerialBuffer[loopIdx]).ToString() + " ";
                                }
                            }
                        }
                        if (MicroPAQSerialBuffer[loopIdx + 1] == 0) {
                            loopIdx = address1 + 101;
                        }
                    }
                    
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show(funcRetValue);
                        }
                        return;
                    }
                }
            } else {
                    // A failed checksum shows its message only when CheckBoxMessage is checked;
                    // otherwise the method returns silently.
                    if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                        if (FormCalibrationControl.Default.CheckBoxMessage.Checked) {
                            MessageBox.Show("Error in checksum");
                        }
                        return;
                    }
            }
        }
    }
}
