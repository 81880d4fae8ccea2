/*
 * Wraps a 32-bit unsigned parameter whose checksum is the sum of its four bytes and whose text
 * form is hex. The constructor sets the value and checksum, then checks type, holder and group
 * through ModuleFactory, storing "Not defined" and showing a message box on failure. The Value
 * setter converts the new value and recomputes the checksum and the padded hex string.
 */
using System;
using System.Windows.Forms;

namespace MineTra
{
    public class PM_Int32 : PM_Base 
    {
        private uint MyValue;
        private uint Temp;

        public PM_Int32(string ParameterName, string ParameterDescription,
                string ParameterType, string ParameterPlace,
                string ParameterGroup, uint ParameterValue, 
                string ParameterUnit)
        {
            PMName = ParameterName;
            PMDescr = ParameterDescription;
            MyValue = ParameterValue;
            PMStringValue = Microsoft.VisualBasic.Conversion.Hex(MyValue);
            // Adds the four bytes, so 0x01020304 gives 4 + 3 + 2 + 1 = 10; in uint arithmetic the
            // sum stays between 0 and 1020.
            PMChecksum = MyValue & 255u;
            PMChecksum += (MyValue & 65280u) / 256u;
            PMChecksum += (MyValue & 16711680u) / 65536u;
            PMChecksum += (MyValue & 4278190080u) / 16777216u;
            // Eight hex digits cover 32 bits.
            PMLength = 8;

            if (ModuleFactory.CheckParameterType(ParameterType) == true) { PMType = ParameterType; }
            else { PMType = "Not defined"; System.Windows.Forms.MessageBox.Show(ParameterType + " type is not allowed"); }
            if (ModuleFactory.CheckParameterHolder(ParameterPlace) == true) { PMHome = ParameterPlace; }
            else { PMHome = "Not defined"; System.Windows.Forms.MessageBox.Show(ParameterType + " holder is not allowed"); }
            if (ModuleFactory.CheckParameterGroup(ParameterGroup) == true) { PMUser = ParameterGroup; }
            else { PMUser = "Not defined"; System.Windows.Forms.MessageBox.Show(ParameterUser + " user is not allowed"); }
           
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
                // Convert.ToUInt32 throws OverflowException for negative or too-large numbers
                // before any field changes.
                MyValue = Convert.ToUInt32(value);
                PMChecksum = MyValue & 255u;
                PMChecksum += (MyValue & 65280u) / 256u;
                PMChecksum += (MyValue & 16711680u) / 65536u;
                PMChecksum += (MyValue & 4278190080u) / 16777216u;
                PMStringValue = Microsoft.VisualBasic.Conversion.Hex(MyValue);
                // Pads to eight digits, so 255 becomes "FF" and then "000000FF".
                PMStringValue = "00000000".Substring(0, 8 - PMStringValue.Length) + PMStringValue;
            }
        }
    }
}
