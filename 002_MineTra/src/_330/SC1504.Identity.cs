/*
 * Builds the text commands sent to the sensor. Each Build method starts with a two-digit command
 * code and the value held in LRC, and appends its fields with Checksum.NewcharSeparators between
 * them. When CompleteCommand is true, the body is framed as STX + body + ETX + checksum + tab. The
 * framed text is also left in the shared _newCommandString field, so each complete build replaces
 * the previous one. Numeric fields become uppercase hex, padded with leading zeros by
 * FixedStingLength. Floats travel as eight hex digits of their raw bytes, which FloatToString
 * writes and MyStringToSingel reads back.
 */
using System;
using System.Text;

namespace MineTra._330
{
    //<summary>
    // Builds command strings for the SC1504 to send to the sensor
    //</summary>
    public partial class SC1504
    {

        //**********************************New comands*****************

        #region Identity comands 

        //<summary>
        //build up "Read Console identification" to send to sensor
        //</summary>
        //<param name="NewCommand"></param>
        //<param name="CompleteCommand"></param>
        //<returns></returns>
        public bool BuildReadId(ref string NewCommand, bool CompleteCommand)
        {


            bool state = false;
            string LRC;

            // The body is constant: code 06, then the value in LRC, then 00, joined by
            // Checksum.NewcharSeparators. The method never fails and always returns true.
            LRC = "00";
            state = true;


            NewCommand = "Error";
            NewCommand = "06" + Checksum.NewcharSeparators + LRC + Checksum.NewcharSeparators + "00";
            if (CompleteCommand)
            {
                // The framed string is kept in _newCommandString as well as returned through
                // NewCommand, so the field holds the most recent complete command.
                _newCommandString = NewCommand;
                // The checksum is computed from the unframed body before STX and ETX are added, so
                // those control characters are not part of it.
                Checksum theChecksum = new Checksum(NewCommand);
                // \x0002 and \x0003 are the ASCII STX and ETX control characters. The checksum
                // text follows ETX, and a tab ends the frame.
                _newCommandString = "\x0002" + _newCommandString + "\x0003" + theChecksum.AsciiCheckSum + "\t";
                NewCommand = _newCommandString;

            }
            return state;

        } // BuildReadId

        #endregion Identity comands 

        //<summary>
        //build up "Read factory data" to send to sensor
        //</summary>
        //<param name="NewCommand"></param>
        //<param name="CompleteCommand"></param>
        //<returns></returns>
        public bool BuildReadFactory(ref string NewCommand, bool CompleteCommand)
        {


            bool state = false;
            string LRC;

            // Here the value in LRC carries its own leading comma and is joined straight to 82
            // rather than through Checksum.NewcharSeparators. No further field follows, so the
            // body is 82,00.
            LRC = ",00";
            state = true;


            NewCommand = "Error";
            NewCommand = "82" + LRC;
            if (CompleteCommand)
            {
                _newCommandString = NewCommand;
                // Same framing as BuildReadId: the checksum is taken over the bare body, then STX,
                // ETX, checksum and tab are wrapped around it.
                Checksum theChecksum = new Checksum(NewCommand);
                _newCommandString = "\x0002" + _newCommandString + "\x0003" + theChecksum.AsciiCheckSum + "\t";
                NewCommand = _newCommandString;

            }
            return state;

        } // BuildReadFactory

        //<summary>
        //build up "Write factory data" to send to sensor
        //</summary>
        //<param name="NewCommand"></param>
        //<param name="CompleteCommand"></param>
        //<returns></returns>
        public bool BuildWriteFactory(ref string NewCommand, bool CompleteCommand)
        {
            bool state = false;
            string LRC;

            LRC = "00";
            // state stays true unless one of the field conversions below fails.
            state = true;

            // The header ends with a separator, so the first field is appended directly and every
            // later field adds its own separator first. The fields carry no names, so each one is
            // identified only by its position in this fixed order.
            NewCommand = "81" + Checksum.NewcharSeparators + LRC + Checksum.NewcharSeparators;
 
           
             string bNewString;
 
            try
            {
                // Each hex field is padded with leading zeros to a fixed width; for example, a
                // counter of 255 gives FF, padded to 000000FF. If the hex form is already wider
                // than the width, FixedStingLength returns false and the value is appended
                // unchanged at its full length.
                bNewString = _configurationCounter.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + bNewString;
            }

            catch (Exception)
            {
                // On any failure, NewCommand is replaced by a message naming the field. The fields
                // built so far are discarded, and the method returns false without framing.
                NewCommand = "Error convert Configuration";
                state = false;
                return state;
            }

            try
            {
                // The password is appended in its default ToString form, with no hex conversion or
                // padding, so its width depends on its value.
                bNewString = _password.ToString();
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Password";
                state = false;
                return state;
            }

            try
            {
                // Two hex digits wide: for example, a status of 5 becomes 05 and 171 becomes AB.
                bNewString = _factoryCalibrationStatus.ToString("X");
                FixedStingLength(ref bNewString, 2);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Factory calibration status";
                state = false;
                return state;
            }

            try
            {
                // Like the password, the calibration date is appended with plain ToString and no
                // padding or format check.
                bNewString = _facttoryCalibrationDate.ToString();
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Factory calibration date (YYMMDD)";
                state = false;
                return state;
            }

             try
             {
                 // The calibration station also takes two hex digits, so only values up to FF fit
                 // the field width.
                 bNewString = _calibrationStation.ToString("X");
                 FixedStingLength(ref bNewString, 2);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Calibration Station";
                 state = false;
                 return state;
             }

            try
            {
                // _r_400, _r_4k, _r_10k and every Vref value use eight hex digits each, as the
                // configuration counter does.
                bNewString = _r_400.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Current loop Hi";
                state = false;
                return state;
            }

            try
            {
                bNewString = _r_4k.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Current loop Low";
                state = false;
                return state;
            }


            try
            {
                bNewString = _r_10k.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert R_10k";
                state = false;
                return state;
            }


            try
            {
                bNewString = _vref100mV_85C.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Vref100mV @ 85C";
                state = false;
                return state;
            }

            try
            {
                bNewString = _vref100mV_25C.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Vref100mV @ 25C";
                state = false;
                return state;
            }

            try
            {
                bNewString = _vref100mV_0C.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Vref100mV @ 0C";
                state = false;
                return state;
            }

            try
            {
                bNewString = _vref100mV_n40C.ToString("X");
                FixedStingLength(ref bNewString, 8);
                NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert Vref100mV @ n40C";
                state = false;
                return state;
            }

             try
             {
                 bNewString = _vref1V_85C.ToString("X");
                 FixedStingLength(ref bNewString, 8);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Vref1V @ 85C";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _vref1V_25C.ToString("X");
                 FixedStingLength(ref bNewString, 8);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Vref1V @ 25C";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _vref1V_0C.ToString("X");
                 FixedStingLength(ref bNewString, 8);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Vref1V @ 0C";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _vref1V_n40C.ToString("X");
                 FixedStingLength(ref bNewString, 8);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Vref1V @ n40C";
                 state = false;
                 return state;
             }


             try
             {
                 // The DAC and ADC calibration points use four hex digits each; for example, 4096
                 // becomes 1000 and 100 becomes 0064.
                 bNewString = _dac_4mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Dac_4mA";
                 state = false;
                 return state;
             }

             try
             {
                 bNewString = _dac_8mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Dac_8mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _dac_12mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Dac_12mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _dac_16mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Dac_16mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _dac_20mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Dac_20mA";
                 state = false;
                 return state;
             }


             try
             {
                 bNewString = _adc_4mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Adc_4mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _adc_8mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Adc_8mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _adc_12mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Adc_12mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _adc_16mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Adc_16mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 bNewString = _adc_20mA.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Adc_20mA";
                 state = false;
                 return state;
             }
 
             try
             {
                 // The loop voltage reading uses the same four-digit width as the ADC points
                 // before it.
                 bNewString = _adc_loop_voltage_40V.ToString("X");
                 FixedStingLength(ref bNewString, 4);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert Adc_loop_voltage @40V";
                 state = false;
                 return state;
             }

             try
             {
                 // The runtime counter is the last field, eight hex digits wide.
                 bNewString = _RuntimeCounter.ToString("X");
                 FixedStingLength(ref bNewString, 8);
                 NewCommand = NewCommand + Checksum.NewcharSeparators + bNewString;
             }
 
             catch (Exception)
             {
                 NewCommand = "Error convert _Runtime Counter";
                 state = false;
                 return state;
             }

            // Framing happens only after every field has been formatted, because each failure
            // returns earlier.
            if (CompleteCommand)
            {
                _newCommandString = NewCommand;
                Checksum theChecksum = new Checksum(NewCommand);
                _newCommandString = "\x0002" + _newCommandString + "\x0003" + theChecksum.AsciiCheckSum + "\t";
                NewCommand = _newCommandString;
            }

            // Reaching this point means every conversion succeeded, so true is returned.
            return state;

        } // Buildwritefactory


        //<summary>
        //build up "Write Identity" to send to sensor
        //</summary>
        //<param name="NewCommand"></param>
        //<param name="CompleteCommand"></param>
        //<returns></returns>
        public bool BuildNewWriteIdentity(ref string NewCommand, bool CompleteCommand = true, bool useFixedAddress = false)
        {


            bool state = false;
            string LRC;
            // useFixedAddress puts FIXED_ADDRESS instead of 00 in the second field.
            // CompleteCommand defaults to true here, while the other builders require it to be
            // passed.
            LRC = useFixedAddress ? FIXED_ADDRESS : "00";
            state = true;
            //05
            NewCommand = "05" + Checksum.NewcharSeparators + LRC + Checksum.NewcharSeparators;


            string aNewString;
            //Tag
            try
            {
                // An empty Tag is replaced by a single space, and the property itself is changed,
                // so Tag reads as a space after the call. This keeps at least one character
                // between separators. Message, Descriptor, ConfigUserSign and ConfigDate get the
                // same substitution below.
                if (Tag == "")
                {
                    Tag = " ";
                }
                aNewString = Tag;
                // Tag follows the trailing separator of the header directly; each later field adds
                // its own separator.
                NewCommand = NewCommand + aNewString;
            }



            catch (Exception)
            {
                // The Tag, Message and Description failures also copy the error text into
                // _ErrorInformation; the user sign and date failures set only NewCommand.
                NewCommand = "Error convert Tag";
                _ErrorInformation = NewCommand;
                state = false;
                return state;
            }

            //Message
            try
            {
                if (Message == "")
                {
                    Message = " ";
                }
                aNewString = Message;
                NewCommand = NewCommand + Checksum.NewcharSeparators + aNewString;
            }


            catch (Exception)
            {
                NewCommand = "Error convert message";
                _ErrorInformation = NewCommand;
                state = false;
                return state;
            }

            //Description
            try
            {
                if (Descriptor == "")
                {
                    Descriptor = " ";
                }
                // The descriptor is sent as text without length limits or padding, as Tag and
                // Message are.
                aNewString = Descriptor;
                NewCommand = NewCommand + Checksum.NewcharSeparators + aNewString;
            }


            catch (Exception)
            {
                NewCommand = "Error convert Description";
                _ErrorInformation = NewCommand;
                state = false;
                return state;
            }

            //User sign
            try
            {
                if (ConfigUserSign == "")
                {
                    ConfigUserSign = " ";
                }
                aNewString = ConfigUserSign;
                NewCommand = NewCommand + Checksum.NewcharSeparators + aNewString;
            }



            catch (Exception)
            {
                NewCommand = "Error convert User sign";
                state = false;
                return state;
            }

            //date
            try
            {
                if (ConfigDate == "")
                {
                    ConfigDate = " ";
                }


                // ConfigDate is sent as the text it holds, with no reformatting or length check.
                aNewString = ConfigDate;

                NewCommand = NewCommand + Checksum.NewcharSeparators + aNewString;
            }

            catch (Exception)
            {
                NewCommand = "Error convert configdate";
                state = false;
                return state;
            }

           // The checksum is computed over the unframed identity body before STX, ETX and the
           // closing tab are added.
           if (CompleteCommand)
           {
               _newCommandString = NewCommand;
               Checksum theChecksum = new Checksum(NewCommand);
               _newCommandString = "\x0002" + _newCommandString + "\x0003" + theChecksum.AsciiCheckSum + "\t";
               NewCommand = _newCommandString;
           }

           return state;

        } // BuildNewWriteIdentity

    #region Commen used in fuctions

        // MyNewCommandString Ymteratable returning string;Separatuor is the charecter used to separete commands (Checksum.NewcharSeparators)//Instring= inputstring //Length=what Length the outstring should have
        private bool FixedAndAddStingLength(ref string MyNewCommandString, string separator, string Instring, byte Length)
        {
            // Pads Instring with leading zeros up to Length and appends separator plus the result
            // to MyNewCommandString. The return value reports whether padding succeeded, but the
            // append happens either way.
            bool state = false;
            state = true;
            string temp = "";
            int numberOfnew0 = 0;

            //check if string can be fised
            if (Instring.Length > Length)
            {
                // A string longer than Length cannot be padded; it is appended unchanged and false
                // is returned.
                state = false;
            }
            // Its posibel to fix string làngth
            if (state)
            {
                //init
                numberOfnew0 = 0;
                //creat a stringe af 0 to be replactes with whatever is whrite now
                for (numberOfnew0 = 0; numberOfnew0 <= Length - 1; numberOfnew0++)
                {
                    // The zero string is built only for Length up to 8. For Length 9 or more, temp
                    // stays empty, so the Substring below throws whenever padding is needed, state
                    // becomes false and Instring is appended unpadded.
                    if (Length < 9)
                    {
                        temp = temp + "0";
                    }
                }
                try
                {
                    // Takes as many zeros as Instring is short of Length: Instring 1A with Length
                    // 4 gives 00 + 1A = 001A. An Instring already of full length takes zero
                    // characters and is unchanged.
                    Instring = temp.Substring(0, Length - Instring.Length) + Instring;
                }

                catch (Exception)
                {
                    state = false;
                }

            }

            // Runs for both outcomes, so the caller's string always grows by the separator and one
            // value.
            MyNewCommandString = MyNewCommandString + separator + Instring;




            return state;
        }

        // Fixed length on varable Instring input and output
        private bool FixedStingLength(ref string Instring, int Length)
        {
            // Pads Instring in place with leading zeros up to Length and returns true. A string
            // longer than Length is left untouched and false is returned, so callers that ignore
            // the result still get the original text.
            bool state = false;
            state = true;
            string temp = "";
            string zeroString = "";
            int numberOfnew0 = 0;

            //check if string can be fised
            if (Instring.Length > Length)
            {
                state = false;
            }
            // Its posibel to fix string làngth
            if (state)
            {
                //init
                numberOfnew0 = 0;
                //creat a stringe af 0 to be replactes with whatever is whrite now
                for (numberOfnew0 = 0; numberOfnew0 <= Length - 1; numberOfnew0++)
                {
                    // Builds a run of Length zeros, of which only the missing count is used below.
                    zeroString = zeroString + "0";
                }
                try
                {
                    // Example: Instring FF with Length 8 needs 8 - 2 = 6 zeros, giving 000000FF.
                    // For Length 2 with a one-digit byte such as A, it gives 0A.
                    temp = zeroString.Substring(0, Length - Instring.Length) + Instring;
                    Instring = temp;
                }

                catch (Exception)
                {
                    state = false;
                }

            }
            return state;
        }


       /// <summary>
       /// Appends Separatuor and the four raw bytes of Indata, as eight hex digits, to NewCommand
       /// and returns OK. The catch returns Result, which is still empty unless the failure came
       /// after the digits were joined.
       /// </summary>
       public string FloatToString(ref string NewCommand, string Separatuor,  float Indata)
        {
            string Result = "";

            // BitConverter uses the machine's byte order. On a little-endian machine, 1.0f, whose
            // IEEE 754 pattern is 3F800000, yields bytes 00 00 80 3F and the text 0000803F.
            byte[] bytesFloat = BitConverter.GetBytes(Indata);
          
            try
            {
                string b0 = bytesFloat[0].ToString("X");
                // Each byte is padded to two digits so that every byte occupies exactly two
                // characters; 0x0A gives 0A rather than A, keeping the eight-digit layout that
                // MyStringToSingel expects.
                FixedStingLength(ref b0, 2);
                string b1 = bytesFloat[1].ToString("X");
                FixedStingLength(ref b1, 2);
                string b2 = bytesFloat[2].ToString("X");
                FixedStingLength(ref b2, 2);
                string b3 = bytesFloat[3].ToString("X");
                FixedStingLength(ref b3, 2);
                Result = b0 + b1 + b2 + b3;
                NewCommand = NewCommand + Separatuor + Result;
                // The hex text has already been appended to NewCommand; Result is reused only as
                // the success marker.
                Result ="OK";
                return Result;
            }
            catch (Exception)
            {

                return Result;
            }
              

        }


        #region Sting to Float, Int and byte
        /// <summary>
        /// Reverses FloatToString: it reads eight hex digits as four bytes in the same order and
        /// reinterprets them as a float, so 0000803F gives 1.0 on a little-endian machine.
        /// </summary>
        public static float MyStringToSingel(string Instring, string name)
        {
            float result = 0;
            byte[] My4bytes = new byte[4];
            // Any other length shows a Windows Forms message box containing the string and the
            // caller-supplied name, and 0 is returned. A non-hex character makes Convert.ToByte
            // throw, which is not caught here.
            if (Instring.Length == 8)
            {


                string shortMyString = Instring.Substring(0, 2);
                // Digit pairs map to bytes 0 to 3 in text order, matching the order in which
                // FloatToString writes them.
                My4bytes[0] = Convert.ToByte(shortMyString, 16);
                shortMyString = Instring.Substring(2, 2);
                My4bytes[1] = Convert.ToByte(shortMyString, 16);
                shortMyString = Instring.Substring(4, 2);
                My4bytes[2] = Convert.ToByte(shortMyString, 16);
                shortMyString = Instring.Substring(6, 2);
                My4bytes[3] = Convert.ToByte(shortMyString, 16);
                // BitConverter.ToSingle reads the four bytes in the machine's byte order, the same
                // order GetBytes produced them in FloatToString.
                result = BitConverter.ToSingle(My4bytes, 0);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Wrong length on the string (8chr) / " + Instring + "/" + name);
            }
            return result;
        }

       

       

        #endregion Sting to Float, Int and byte

        #endregion Commen used in fuctions

    }// class
}
