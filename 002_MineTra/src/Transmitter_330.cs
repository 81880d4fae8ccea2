using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Media;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using MineTra;
using MineTra.Properties;
namespace MineTra
{
    public partial class Transmitter_330 : TransmitterBase
    {
        public override FormTransmitter SetupFrom()
        {
            return new Form_330(this);
        }
        public enum CJCType
        {
            Internal, External, Fixed
        }


        /// <summary>
        /// Maps a sensor unit number to its unit text. Table units 201 to 204 take the name from the
        /// configured table (My330.MainCustomTabel), and unknown numbers return an empty string.
        /// </summary>
        public string UnitName(_330.Sensor mySensor)
        {
            switch (mySensor.SensorNumber)
            {
                case 2:
                case 3:
                case 4:
                    return "Ohm";
                case 83:
                    return "%";
                case 129:
                case 130:
                    return "mV";
                case 201:
                case 202:
                case 203:
                case 204:
                    {
                        var mytabel = My330.MainCustomTabel;
                        return mytabel.UnitName;
                    }
                default:
                    return "";
            }
        }


    }
}
