/*
 * Parses a transmitter's reply to a read command into the properties of an SC1504 object. It
 * returns a bool and leaves a status text in _ErrorInformation. The reply loses its STX character
 * and its last four characters, then is split on Checksum.NewcharSeparators into fields read by
 * fixed position from index 4 onward. Most numbers arrive as hexadecimal text, a few as decimal,
 * and the CVD coefficients go through MyStringToSingel. Parsing stops at the first field that is
 * missing or fails to convert; properties assigned before that point keep their new values.
 */
using System;
using System.IO.Ports;
using MineTra;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace MineTra._330
{
    public partial class SC1504
    {
    /// <summary>
    /// Update the transmitter object with Data from a SplitReply where the data is SC1504 / HSA6000 product data
    /// from transmitter
    /// </summary>
    /// <param name="InParameter">String contains data from a SC1504/HSA6000 transmitter</param>
    /// <param name="MyTransmitter">SC1504 / HSA6000 object</param>
    /// <returns>True if update goes OK else False </returns>
    public static bool UpDateFromReadUserCommand_41_530(String InParameter, SC1504 MyTransmitter)
	{

		// Convert to local 
		string temp_InParameter = InParameter;
		
		// remove
		try
		{
            // The length is taken before anything is removed, so i-4 marks the last four
            // characters of the untouched reply. A reply shorter than four characters makes Remove
            // throw and the method return false.
            int i = temp_InParameter.Length;                                   //get length
            // j is the first STX position, found before the tail is cut. Because the cut only
            // removes from the end, j stays valid as long as STX lies before the last four
            // characters. Example: a 10-character reply with STX at 0 gives i=10 and j=0. The tail
            // cut leaves 6 characters, and removing index 0 leaves 5.
            int j = temp_InParameter.IndexOf(System.Convert.ToChar(Checksum.STX));  //get position of Checksom and remove 2 bytes
            // If no STX is present, j is -1 and Remove(j, 1) throws, which sends control to the
            // catch below. Only the STX itself is removed, so any characters before it stay and
            // become part of the first split field.
            temp_InParameter = temp_InParameter.Remove(i - 4, 4);                   //remove the last 4 bytes

            //cut from
            temp_InParameter = temp_InParameter.Remove(j, 1);                       //remove 1 byte before the text. Reply for transmitter is STX+TEXT
        }

        catch (Exception Ex) {
            // A failure while trimming returns false without writing _ErrorInformation, so the
            // object keeps the status text from an earlier call.
            return false;
        }
		
		// Split keeps empty entries between adjacent separators, so field positions do not shift
		// when a field is empty.
		string[] splitmessages = temp_InParameter.Split(new char[] {Checksum.NewcharSeparators});
		// Indexes 0 to 3 are never read. Every value position below is offset plus a fixed step,
		// so ProductID sits at index 4 and the long tag at index 70. Each sum is converted to int
		// for array access.
		uint offset            = 4;
		try
		{
			// check length
            if (splitmessages.Count() < 10) {								// old firmware 
                // Passing this check does not guarantee enough fields. The last field read is
                // index 70, so a reply with 10 to 70 fields fails later, with the error text of
                // the first missing field instead of this message.
                MyTransmitter._ErrorInformation = "Please update this transmitters firmware";
                // Returning here leaves every product property untouched.
                return false;
            }

		} catch(Exception Fails){}				
		
		// Produktionsdata
		try
		{
			// Each field has its own try, so _ErrorInformation names the exact field that failed.
			// An IndexOutOfRangeException from a short reply and a FormatException or
			// OverflowException from bad text are reported the same way.
			try {MyTransmitter.ProductID =splitmessages[System.Convert.ToInt32(offset)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / ProductID"; return false;} 
			try {MyTransmitter.HWVersion =splitmessages[System.Convert.ToInt32(offset+1)];}catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / HWVersion"; return false;} 
			try {MyTransmitter.SNBatch =splitmessages[System.Convert.ToInt32(offset+2)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SNBatch"; return false;}
			try { MyTransmitter.PONumber = splitmessages[System.Convert.ToInt32(offset + 3)]; } catch (Exception Fails) { MyTransmitter._ErrorInformation = "Error / PONumber"; return false; }
            // Text fields such as Firmware and APIVersion are stored verbatim, with no trimming or
            // checks.
            try {MyTransmitter.Firmware =splitmessages[System.Convert.ToInt32(offset+4)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Firmware"; return false;} 
			try {MyTransmitter.APIVersion =splitmessages[System.Convert.ToInt32(offset+5)];}catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / APIVersion"; return false;} 
			// The base argument 16 makes Convert parse hexadecimal, so "1A" gives 26.
			try {MyTransmitter.RuntimeCounter =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+6)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / RuntimeCounter"; return false;}
			// Ambient limits are unsigned 32-bit hex, so values up to "FFFFFFFF" fit.
			try {MyTransmitter.AmbientTemperaturMax =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+7)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / AmbientTemperaturMax"; return false;}
			try {MyTransmitter.AmbientTemperaturMin =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+8)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / AmbientTemperaturMin"; return false;}
			// ToByte in base 16 accepts values 0 to 255. "FF" gives 255, while "100" (256) throws
			// OverflowException and is reported as MaxVoltageLoop.
			try {MyTransmitter.MaxVoltageLoop =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+9)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / MaxVoltageLoop"; return false;}
			// The text is parsed as a signed 32-bit number and then cast to uint, keeping the bit
			// pattern: "FFFFFFFF" becomes -1 and then 4294967295.
			try {MyTransmitter.ConfigurationCounter =System.Convert.ToUInt32((uint)System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+10)],16));} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / ConfigurationCounter"; return false;}
			
			// sensor information
			try {MyTransmitter.Tag =splitmessages[System.Convert.ToInt32(offset+11)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Tag"; return false;}
			try {MyTransmitter.Message =splitmessages[System.Convert.ToInt32(offset+12)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / message"; return false;}
			try {MyTransmitter.Descriptor =splitmessages[System.Convert.ToInt32(offset+13)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / descriptor"; return false;}
			try {MyTransmitter.ConfigUserSign =splitmessages[System.Convert.ToInt32(offset+14)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / ConfigUserSign"; return false;}
			// ConfigDate is kept as raw reply text; no date parsing happens here.
			try {MyTransmitter.ConfigDate =splitmessages[System.Convert.ToInt32(offset+15)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / ConfigDate"; return false;}
            // Unit and SensorType are single hex bytes in the range 0 to 255.
            try {MyTransmitter.Unit           =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+16)],16);} catch (Exception Fails) {MyTransmitter._ErrorInformation = "Error / Unit"; return false;} 
			try {MyTransmitter.SensorType =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+17)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorType"; return false;}
			// This is signed 32-bit hex, so eight-digit values with the top bit set come out
			// negative; "FFFFFF9C" gives -100.
			try {MyTransmitter.SpanHi         =System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+18)],16);} catch (Exception Fails) {MyTransmitter._ErrorInformation = "Error / SpanHi"; return false;} 
			try {MyTransmitter.SpanLo         =System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+19)],16);} catch (Exception Fails) {MyTransmitter._ErrorInformation = "Error / SpanLo"; return false;} 
			// The text is parsed as signed 16-bit and cast to ushort, so "FFFF" gives -1 and then
			// 65535. A value above "FFFF" overflows Int16 and fails this field.
			try {MyTransmitter.CLSpanHi       =System.Convert.ToUInt16((ushort)System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+20)],16));} catch (Exception Fails) {MyTransmitter._ErrorInformation = "Error / CLSpanHi"; return false;} 
			// Unlike CLSpanHi, this is parsed as unsigned 32-bit and then cast down. In the
			// default unchecked context only the low 16 bits survive, so "10001" gives 65537 and
			// then 1.
			try {MyTransmitter.CLSpanLo       =System.Convert.ToUInt16((ushort)System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+21)],16));} catch (Exception Fails) {MyTransmitter._ErrorInformation = "Error / CLSpanLo"; return false;} 
			try {MyTransmitter.SensorCorrectionSwitch  =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+22)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorCorrectionSwitch"; return false;}
			// The Hi correction pair uses the same signed 32-bit hex parse as SpanHi.
			try {MyTransmitter.SensorCorrectionHiReferenceValue =System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+23)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorCorrectionHiReferenceValue"; return false;} 
			try {MyTransmitter.SensorCorrectionHiMeasuredValue  =System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+24)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorCorrectionHiMeasuredValue"; return false;}
			try {MyTransmitter.SensorSCSwitch =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+25)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorSCSwitch"; return false;}
			// This uses the same signed-16-to-ushort pattern as CLSpanHi, and so do
			// SensorBreakValue and TransmitterErrorValue below.
			try {MyTransmitter.SensorSCValue 	=System.Convert.ToUInt16((ushort)System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+26)],16));} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorSCValue"; return false;} 
			try {MyTransmitter.SensorBreakSwitch =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+27)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorBreakSwitch"; return false;}
			try {MyTransmitter.SensorBreakValue =System.Convert.ToUInt16((ushort)System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+28)],16));} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorBreakValue"; return false;} 
			try {MyTransmitter.TransmitterErrorSwitch =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+29)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / TransmitterErrorSwitch"; return false;}
			try {MyTransmitter.TransmitterErrorValue  =System.Convert.ToUInt16((ushort)System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+30)],16));} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / TransmitterErrorValue"; return false;}
			// advanced sensor settings
			try {MyTransmitter.MainFilter=System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+33)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / MainFilter"; return false;}
			// MainFilter just above reads offset+33, and positions offset+31 and offset+32 are not
			// read.
			try {MyTransmitter.SpikeFilterSwitch=System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+34)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SpikeFilterSwitch"; return false;}
			try {MyTransmitter.SpikeFilterValue =System.Convert.ToUInt16((ushort)System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+35)],16));} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SpikeFilterValue"; return false;}
			// Like the HART members further down, this is written to the underscore member
			// directly.
			try {MyTransmitter._RTD_2wireLoopResistance =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+36)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / RTD_2wireLoopResistance"; return false;}
			try {MyTransmitter.CJCSelectType    =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+37)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CJCSelectType"; return false;}
			try {MyTransmitter.CJCFixedValue    =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+38)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CJCFixedValue"; return false;}
			try {MyTransmitter.CJCOffsetValue  =System.Convert.ToUInt16((ushort)System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+39)],16));} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CJCOffsetValue"; return false;}
			// The Lo correction pair is parsed like the Hi pair at offset+23 and +24, but it sits
			// far from it at offset+40 and +41.
			try {MyTransmitter.SensorCorrectionLoReferenceValue =System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+40)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorCorrectionLLoReferenceValue"; return false;} 
			try {MyTransmitter.SensorCorrectionLoMeasuredValue  =System.Convert.ToInt32(splitmessages[System.Convert.ToInt32(offset+41)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / SensorCorrectionLoMeasuredValue"; return false;} 
			// This value is unsigned 32-bit hex.
			try {MyTransmitter.PtXResistanceZeroDegreeCelsius =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+42)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / PtXResistanceZeroDegreeCelsius"; return false;}
			// CVD settings
			try {MyTransmitter.CVD_type =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+43)],16);}catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_type"; return false;}
			// The field text is passed unchanged to MyStringToSingel, and any exception it throws
			// is reported as this coefficient's error.
			try {String s=splitmessages[System.Convert.ToInt32(offset+44)];MyTransmitter.CVD_A =MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_A"; return false;}
			try {String s=splitmessages[System.Convert.ToInt32(offset+45)];MyTransmitter.CVD_B =MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_B"; return false;}
			try {String s=splitmessages[System.Convert.ToInt32(offset+46)];MyTransmitter.CVD_C =MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_C"; return false;}
			try {String s=splitmessages[System.Convert.ToInt32(offset+47)];MyTransmitter.CVD_R0=MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_R0"; return false;}
			try {String s=splitmessages[System.Convert.ToInt32(offset+48)];MyTransmitter.CVD_alpha=MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_alpha"; return false;}
			try {String s=splitmessages[System.Convert.ToInt32(offset+49)];MyTransmitter.CVD_beta=MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_beta"; return false;}
			// The seven CVD values come from consecutive positions offset+44 to offset+50, all
			// through the same converter.
			try {String s=splitmessages[System.Convert.ToInt32(offset+50)];MyTransmitter.CVD_delta=MyStringToSingel(s);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / CVD_delta"; return false;}
			// extra data
			try {MyTransmitter.EngineeringUnit =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+51)]);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / EngineeringUnit"; return false;}
			// external led (new)
			try {MyTransmitter.LedMode =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+52)]);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Led mode"; return false;}
			// (Bool8) High noise enviroment
			try {MyTransmitter.HighNoiceEnviroment =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+53)]);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / High noice enviroment"; return false;}
			// (Int8)alarm
			try {MyTransmitter.CustomAlarmSwitch =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+54)]);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error /Custom alarm switch"; return false;}
			// Unlike most fields, EngineeringUnit, LedMode, HighNoiceEnviroment, CustomAlarmSwitch
			// and both alarm limits are read without a base argument, so they are decimal text.
			// Here "-50" gives -50, "FF" fails, and the range is -32768 to 32767.
			try {MyTransmitter.CustomAlarmHigh =System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+55)]);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Custom alarm high"; return false;}
			// This uses the same decimal parse as the high limit, and the two limits are not
			// compared here. The next field read is offset+61, so positions offset+57 to offset+60
			// are skipped.
			try {MyTransmitter.CustomAlarmLow =System.Convert.ToInt16(splitmessages[System.Convert.ToInt32(offset+56)]);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Custom alarm low"; return false;}
            // sensor type ch 2. 0 = none 1 = 4 wire RTD(10 ohm)		
			try {MyTransmitter._sensorType_ch2 =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+61)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error /Sensor type ch 2"; return false;}
			// _OutputInverted				
			try {MyTransmitter._OutputInverted =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+62)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Output inverted"; return false;}
			// _HartSerialNumber				
			try {MyTransmitter._HartSerialNumber =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+63)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Hart serial number"; return false;}
			// _HartMultidropmode				
			try {MyTransmitter._HartMultidropmode =System.Convert.ToByte(splitmessages[System.Convert.ToInt32(offset+64)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Hart Bus addressw"; return false;}
			// _HartFinalAssemblyNumber				
			try {MyTransmitter._HartFinalAssemblyNumber =System.Convert.ToUInt32(splitmessages[System.Convert.ToInt32(offset+65)],16);} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Final Assembly Number"; return false;}
			// _longtag				
			try {MyTransmitter._longtag =splitmessages[System.Convert.ToInt32(offset+66)];} catch (Exception Fails){MyTransmitter._ErrorInformation = "Error / Long Tag"; return false;}
			}
		catch(Exception ex)
		{
			// Something went totaly wrong
			MyTransmitter._ErrorInformation = "Error In UpDateFromCommand_41 ";
			// This is reached only by an exception that escapes the per-field handlers, since each
			// of those returns on its own.
			return false;
		}	
		
		// "Ok" is written only after every field from index 4 through 70 has been assigned.
		MyTransmitter._ErrorInformation = "Ok";
		// Returning true tells the caller that the object now reflects the whole reply.
		return true;
    }
}
}
