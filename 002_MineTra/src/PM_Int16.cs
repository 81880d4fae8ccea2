/*
 * Wraps a 16-bit unsigned parameter whose checksum is the sum of its two bytes and whose text form
 * is hex. The constructor sets the value and checksum, then checks type, holder and group through
 * ModuleFactory, falling back to "Not defined" with a message box. The Value setter converts the
 * new value and recomputes both derived forms.
 */
using System;
using System.Windows;

namespace MineTra
{
    public class PM_Int16 : PM_Base 
    {
        private ushort MyValue;

        public PM_Int16(string ParameterName, string ParameterDescription,
                string ParameterType, string ParameterPlace,
                string ParameterGroup, ushort ParameterValue, 
                string ParameterUnit)
        {
            PMName = ParameterName;
            PMDescr = ParameterDescription;
            MyValue = (ushort) ParameterValue;
            PMStringValue = Microsoft.VisualBasic.Conversion.Hex(MyValue);
            // Low byte plus high byte, so 0x1234 gives 0x34 + 0x12 = 70.
            PMChecksum = (MyValue & 255u);
            PMChecksum = (uint)(PMChecksum + Convert.ToInt32((MyValue & 65280) / 256));
            // The length is the number of hex digits for 16 bits.
            PMLength = 4;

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
                // Convert.ToUInt16 throws OverflowException for values such as -1 or 70000, before
                // MyValue is touched.
                MyValue = Convert.ToUInt16(value);
                PMChecksum = (MyValue & 255u);
                PMChecksum += ((MyValue & 65280u)/256u);
                PMStringValue = Microsoft.VisualBasic.Conversion.Hex(MyValue);
                // Pads to four digits, so 0xAB becomes "00AB".
                PMStringValue = "0000".Substring(0, 4 - PMStringValue.Length) + PMStringValue;
            }
        }

    }
}
