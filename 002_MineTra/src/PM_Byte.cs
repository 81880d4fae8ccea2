/*
 * Wraps a one-byte parameter and keeps its hex string and checksum in step with the value. The
 * constructor checks type, holder and group through ModuleFactory; when a check fails, it stores
 * "Not defined" and shows a message box.
 */
using System;
using System.Windows.Forms;

namespace MineTra
{
    public class PM_Byte : PM_Base
    {
        private byte MyValue;

        public PM_Byte(string ParameterName, string ParameterDescription,
                         string ParameterType, string ParameterPlace,
                         string ParameterGroup, byte ParameterValue, 
                         string ParameterUnit)
        {
            PMName = ParameterName;
            PMDescr = ParameterDescription;
            MyValue = ParameterValue;
            PMStringValue = Microsoft.VisualBasic.Conversion.Hex(MyValue);
            // For a single byte, the checksum is the value itself, from 0 to 255.
            PMChecksum = MyValue;
            PMLength = 2;
            if (ModuleFactory.CheckParameterType(ParameterType) == true) { PMType = ParameterType; }
            else { PMType = "Not defined";  System.Windows.Forms.MessageBox.Show(ParameterType + " type is not allowed"); }
            if (ModuleFactory.CheckParameterHolder(ParameterPlace) == true) { PMHome = ParameterPlace; }
            else { PMHome = "Not defined";  System.Windows.Forms.MessageBox.Show(ParameterType + " holder is not allowed");}
            if (ModuleFactory.CheckParameterGroup(ParameterGroup) == true) { PMUser = ParameterGroup; }
            else { PMUser = "Not defined";  System.Windows.Forms.MessageBox.Show(ParameterUser + " user is not allowed");} 
            PmUnit = ParameterUnit;
        }

        public uint Checksum
        {
            get { return PMChecksum; }
        }

        public override object Value
        {
            get { return MyValue; }
            set 
            { 
                  // Convert.ToByte throws OverflowException for numbers outside 0 to 255 before
                  // any field changes, so a failed set leaves the old state.
                  MyValue = (byte)Convert.ToByte(value);
                  PMChecksum = Convert.ToUInt32(value);
                  PMStringValue = Microsoft.VisualBasic.Conversion.Hex(MyValue);
                  // Pads to two digits, so 10 becomes "A" and then "0A".
                  PMStringValue = "00".Substring(0, 2 - PMStringValue.Length) + PMStringValue;
            } 
        }
    }
}
