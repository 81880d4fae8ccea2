/*
 * Holds one table point made of two 32-bit values and a 16-bit gain, and keeps their derived forms
 * in step with them: zero-padded hex strings, per-value byte-sum checksums and a combined point
 * checksum. The constructor and each setter run the same hex and byte-sum steps for the value they
 * change. They then rebuild the comma-joined PMStringValue inherited from PM_Base and add up the
 * point checksum from the three stored part checksums. Because that total reuses the stored parts,
 * each part must be refreshed before the sum is taken.
 */
using System;
using Microsoft.VisualBasic;

namespace MineTra
{
    public class OneTabelPoint : PM_Base
    {
        private int My_MW_Raw;
        private int My_MW_Adjusted;
        private ushort My_Gain;
        private string My_MW_Raw_String;
        /// <summary>
        /// Sum of the four bytes of My_MW_Raw, from 0 to 1020; My_MW_Adjusted_Checksum follows the
        /// same rule.
        /// </summary>
        private int My_MW_Raw_Checksum;
        private string My_MW_Adjusted_String;
        private int My_MW_Adjusted_Checksum;
        private string My_Gain_String;
        private ushort My_Gain_Checksum;
        private string My_Name;
        /// <summary>
        /// Sum of the three part checksums, at most 1020 + 1020 + 510 = 2550.
        /// </summary>
        private int MyPointCheckSum;
        private string MyType = "TabelPoint";
        private string MyUser = "User";

        public OneTabelPoint(string Name, int MW_raw, int MW_adjust, ushort Gain)
        {
            My_MW_Raw = MW_raw;
            My_MW_Adjusted = MW_adjust;
            My_Gain = Gain;
            My_Name = Name;
            PMType = "TabelPoint";

            // Hex adds no leading zeros, so the next line left-pads to eight digits: 418 becomes
            // "1A2" and then "000001A2". A negative int comes back as eight two's-complement
            // digits, such as "FFFFFFFF" for -1, and the pad is then empty.
            My_MW_Raw_String = Microsoft.VisualBasic.Conversion.Hex(My_MW_Raw);
            My_MW_Raw_String = "00000000".Substring(0, 8 - My_MW_Raw_String.Length) + My_MW_Raw_String;

            My_MW_Adjusted_String = Microsoft.VisualBasic.Conversion.Hex(My_MW_Adjusted);
            My_MW_Adjusted_String = "00000000".Substring(0, 8 - My_MW_Adjusted_String.Length) + My_MW_Adjusted_String;

            // The gain pads to four digits, so 0x12 becomes "0012".
            My_Gain_String = Microsoft.VisualBasic.Conversion.Hex(My_Gain);
            My_Gain_String = "0000".Substring(0, 4 - My_Gain_String.Length) + My_Gain_String;

            // Comma-joined form exposed through StringValue, for example "000001A2,00000190,0012".
            PMStringValue = My_MW_Raw_String + "," + My_MW_Adjusted_String + "," + My_Gain_String;
            // Adds the four bytes of the value, so 0x01020304 gives 4 + 3 + 2 + 1 = 10.
            My_MW_Raw_Checksum = (My_MW_Raw & 255);
            My_MW_Raw_Checksum += ((My_MW_Raw & 65280) / 256);
            My_MW_Raw_Checksum += ((My_MW_Raw & 16711680) / 65536);
            // The top-byte mask is a long literal, so the int is sign-extended to long, but the
            // mask keeps only bits 24 to 31. A negative value such as -1 therefore adds 255 here
            // and totals 1020, never a negative number.
            My_MW_Raw_Checksum = (int)(My_MW_Raw_Checksum + (My_MW_Raw & 4278190080L) / 16777216);
            My_MW_Adjusted_Checksum = (My_MW_Adjusted & 255);
            My_MW_Adjusted_Checksum += ((My_MW_Adjusted & 65280) / 256);
            My_MW_Adjusted_Checksum += ((My_MW_Adjusted & 16711680) / 65536);
            My_MW_Adjusted_Checksum = (int)(My_MW_Adjusted_Checksum + (My_MW_Adjusted & 4278190080L) / 16777216);
            // Low byte plus high byte, so 0x1234 gives 0x34 + 0x12 = 70.
            My_Gain_Checksum = (ushort)(My_Gain & 255);
            My_Gain_Checksum = (ushort)(My_Gain_Checksum + ((My_Gain & 65280) / 256));
            MyPointCheckSum = 0;
            // The point checksum is computed here and again by the MW_Raw, MW_Adjust and MW_Gain
            // setters, so it reflects the current values.
            MyPointCheckSum = (My_MW_Raw_Checksum + My_MW_Adjusted_Checksum + My_Gain_Checksum);

        }

        public int MW_Raw
        {
            get { return My_MW_Raw; }
            // Recomputes the raw checksum and padded string, then rebuilds PMStringValue and the
            // point checksum using the stored adjusted and gain parts, which stay as they were.
            set 
            { 
                My_MW_Raw = value;
                My_MW_Raw_Checksum = (My_MW_Raw & 255);
                My_MW_Raw_Checksum += ((My_MW_Raw & 65280) / 256);
                My_MW_Raw_Checksum += ((My_MW_Raw & 16711680) / 65536);
                My_MW_Raw_Checksum = (int)(My_MW_Raw_Checksum + (My_MW_Raw & 4278190080L) / 16777216);

                My_MW_Raw_String = Microsoft.VisualBasic.Conversion.Hex(My_MW_Raw);
                My_MW_Raw_String = "00000000".Substring(0, 8 - My_MW_Raw_String.Length) + My_MW_Raw_String;
                PMStringValue = My_MW_Raw_String + "," + My_MW_Adjusted_String + "," + My_Gain_String;
                MyPointCheckSum = (My_MW_Raw_Checksum + My_MW_Adjusted_Checksum + My_Gain_Checksum);
            }
        }

        public string MW_Raw_string   // Read only String property for displaying on "Settings" sheet
        {
            get { return My_MW_Raw_String; }
        }

        /// <summary>
        /// The cast to uint keeps the value, because the byte sum is never negative.
        /// </summary>
        public uint MW_Raw_checksum
        {
            get { return (uint)My_MW_Raw_Checksum; }
        }

        public int MW_Adjust
        {
            get { return My_MW_Adjusted; }
            set 
            { 
                My_MW_Adjusted = value;
                My_MW_Adjusted_Checksum = (My_MW_Adjusted & 255);
                My_MW_Adjusted_Checksum += ((My_MW_Adjusted & 65280) / 256);
                My_MW_Adjusted_Checksum += ((My_MW_Adjusted & 16711680) / 65536);
                My_MW_Adjusted_Checksum = (int)(My_MW_Adjusted_Checksum + (My_MW_Adjusted & 4278190080L) / 16777216);

                My_MW_Adjusted_String = Microsoft.VisualBasic.Conversion.Hex(My_MW_Adjusted);
                My_MW_Adjusted_String = "00000000".Substring(0, 8 - My_MW_Adjusted_String.Length) + My_MW_Adjusted_String;
                PMStringValue = My_MW_Raw_String + "," + My_MW_Adjusted_String + "," + My_Gain_String;
                MyPointCheckSum = (My_MW_Raw_Checksum + My_MW_Adjusted_Checksum + My_Gain_Checksum);
            }
        }

        public string MW_Adjust_string   // Read only String property for displaying on "Settings" sheet
        {
            get { return My_MW_Adjusted_String; }
        }

        public uint MW_Adjusted_checksum
        {
            get { return (uint)My_MW_Adjusted_Checksum; }
        }

        public ushort MW_Gain
        {
            get { return My_Gain; }
            set 
            {
                My_Gain = value;
                My_Gain_Checksum = (ushort)(My_Gain & 255);
                My_Gain_Checksum = (ushort)(My_Gain_Checksum + ((My_Gain & 65280) / 256));

                My_Gain_String = Microsoft.VisualBasic.Conversion.Hex(My_Gain);
                My_Gain_String = "0000".Substring(0, 4 - My_Gain_String.Length) + My_Gain_String;
                PMStringValue = My_MW_Raw_String + "," + My_MW_Adjusted_String + "," + My_Gain_String;
                MyPointCheckSum = (My_MW_Raw_Checksum + My_MW_Adjusted_Checksum + My_Gain_Checksum);
            }
        }

        public string List_Name
        {
            get { return My_Name; }
        }

        public string Gain_string   // Read only String property for displaying on "Settings" sheet
        {
            get { return My_Gain_String; }
        }

        public ushort Gain_checksum
        {
            get { return My_Gain_Checksum; }
        }

        public uint PointCheckSum
        {
            get { return (uint)MyPointCheckSum; }
        }

        /// <summary>
        /// Formats the point checksum as eight hex digits on each read, so 2550 gives "000009F6".
        /// </summary>
        public string PointCheckSumString
        {
            get 
            {
                string PointCheckSumString = null;
                PointCheckSumString = Microsoft.VisualBasic.Conversion.Hex(MyPointCheckSum);
                PointCheckSumString = "00000000".Substring(0, 8 - PointCheckSumString.Length) + PointCheckSumString;
               return PointCheckSumString;
            }
        }

        /// <summary>
        /// A plain stored object: setting it changes none of the MW fields, strings or checksums.
        /// </summary>
        public override object Value { get; set; }
    }
}
