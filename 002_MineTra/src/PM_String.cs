/*
 * Wraps a text parameter with a maximum length. Its checksum comes from
 * ModuleFactory.StringChecksum, and its display form is the text itself. The constructor checks
 * type, holder and group like the numeric parameters, then checks the length before storing the
 * text.
 */
using System;
using System.Windows;

namespace MineTra
{
    public class PM_String :  PM_Base
    {
        private string MyValue;
        
        public PM_String(string ParameterName, string ParameterDescription, 
                            string ParameterType, string ParameterPlace, 
                            string ParameterGroup, string ParameterValue, 
                            short ParameterLength)
        {
            PMName = ParameterName;
            PMDescr = ParameterDescription;
            if (ModuleFactory.CheckParameterType(ParameterType) == true) { PMType = ParameterType; }
            else { PMType = "Not defined"; System.Windows.Forms.MessageBox.Show(ParameterType + " type is not allowed"); }
            if (ModuleFactory.CheckParameterHolder(ParameterPlace) == true) { PMHome = ParameterPlace; }
            else { PMHome = "Not defined"; System.Windows.Forms.MessageBox.Show(ParameterType + " holder is not allowed"); }
            if (ModuleFactory.CheckParameterGroup(ParameterGroup) == true) { PMUser = ParameterGroup; }
            else { PMUser = "Not defined"; System.Windows.Forms.MessageBox.Show(ParameterUser + " user is not allowed"); }          
            // Here the length is a character limit passed in by the caller, not a fixed digit
            // count.
            PMLength = (ushort)ParameterLength;
            // An over-long value is replaced by an empty string through the Value setter, which
            // also sets PMStringValue. A value exactly PMLength long is accepted.
            if (ParameterValue.Length > PMLength) 
            { Value = ""; System.Windows.Forms.MessageBox.Show("String is to long"); }
            else { MyValue = ParameterValue; PMStringValue = MyValue; }
            // Runs after both branches, so the checksum matches whichever text was stored.
            PMChecksum = ModuleFactory.StringChecksum(MyValue);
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
                // Convert.ToString on a null object returns an empty string, so null is stored as
                // "".
                MyValue = Convert.ToString(value);
                PMChecksum = ModuleFactory.StringChecksum(MyValue);
                PMStringValue = MyValue;
            }
        }

    }
}
