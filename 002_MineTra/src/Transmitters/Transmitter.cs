/*
 * Describes one transmitter model as read from an XML configuration file. It answers whether the
 * model fits a manufacturer name, a private-label code, or the USB interface version reported by a
 * device. The Type element holds a full .NET type name that the IsTransmitter properties compare
 * against. ImageUri is excluded from serialization and is filled in after loading.
 */
using System;
using System.Xml.Serialization;

namespace MineTra.Transmitters
{
    public class Transmitter
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string PrivateLabelDistr { get; set; }
        [XmlAttribute]
        public string DisplayName { get; set; }

        [XmlAttribute]
        public string ProductFamilyName { get; set; }
        [XmlAttribute]
        public string DeviceId { get; set; }
        [XmlAttribute]
        public string HelpFileName { get; set; }
        [XmlAttribute]
        public string ImageName { get; set; }

        [XmlAttribute]
        public bool IsNewProjectSupported { get; set; }
        [XmlAttribute]
        public short Priority { get; set; }

        [XmlAttribute]
        public string MinUSBVersionRequired { get; set; }
        [XmlAttribute]
        public string ConnectionType { get; set; }

        [XmlElement]
        public string Type { get; set; }
        [XmlElement]
        public string ControlType { get; set; }
        [XmlElement]
        public ExternalConfigSoftware? ExternalSoftware { get; set; }

        [XmlIgnore]
        public Uri ImageUri { get; set; }
        /// <summary>
        /// Maps a manufacturer name to the private-label codes it accepts. For example, "Jaldeto"
        /// accepts "0045" or "005B", while "Symeza" accepts only "005B". Any name not listed,
        /// including null, yields false.
        /// </summary>
        public bool IsThisTransmiiterSupported(string Manufactory)
        {
            var supported = true;
            switch (Manufactory)
            {
                case "Symeza":
                    if (PrivateLabelDistr != "005B")
                        supported = false;
                    break;
                case "Jaldeto":
                    if (PrivateLabelDistr != "0045" && PrivateLabelDistr != "005B")
                        supported = false;
                    break;
                case "Peltador":
                    if (PrivateLabelDistr != "F000")
                        supported = false;
                    break;
                case "MivaLix":
                    if (PrivateLabelDistr != "F000")
                        supported = false;
                    break;
                default:
                    supported = false;
                    break;
            }
            return supported;
        }

        /// <summary>
        /// Here the first argument is itself a code, not a name. "0045" matches an id of "0045" or
        /// "005B", the other two codes match only themselves, and any other code yields false.
        /// string.Compare is case-sensitive, so "f000" does not match "F000".
        /// </summary>
        public bool IsThisTransmiiterMatchManufactory(string Manufactory, string TransmitterId)
        {
            var matched = true;
            switch (Manufactory)
            {
                case "005B":
                    if (string.Compare(TransmitterId, "005B") != 0)
                        matched =false;
                    break;
                case "0045":
                    if (string.Compare(TransmitterId, "0045") != 0 && string.Compare(TransmitterId, "005B") != 0)
                        matched = false;
                    break;
                case "F000":
                    if (string.Compare(TransmitterId, "F000") != 0)
                        matched = false;
                    break;
                default:
                    matched = false;
                    break;
            }
            return matched;
        }

        public bool IsUSBVersionSupported(string usbVersion)
        {
            if (string.IsNullOrWhiteSpace(MinUSBVersionRequired))
                return true;
            // Strips any leading or trailing spaces and the letters of "ver" in either case, so
            // "Ver 1.2.34" becomes "1.2.34" before the comparison.
            usbVersion = usbVersion.Trim(new char[] { ' ', 'v', 'V', 'e', 'E', 'r', 'R' });
            return CompareVersions(usbVersion, MinUSBVersionRequired) >= 0;
        }

        /// <summary>
        /// Compares dot-separated versions part by part, padding the shorter one with "0", so "1.2"
        /// equals "1.2.0". Parts that both parse as integers are compared numerically, so "1.10" is
        /// newer than "1.9"; other parts are compared as strings. The result of the first differing
        /// part is returned.
        /// </summary>
        private static int CompareVersions(string a, string b)
        {
            var pa = a.Split('.');
            var pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                var sa = i < pa.Length ? pa[i].Trim() : "0";
                var sb = i < pb.Length ? pb[i].Trim() : "0";
                int na, nb;
                int c = int.TryParse(sa, out na) && int.TryParse(sb, out nb) ? na.CompareTo(nb) : string.Compare(sa, sb);
                if (c != 0)
                    return c;
            }
            return 0;
        }

        public bool IsTransmitter201
        {
            get
            {
                return Type == typeof(Transmitter201).FullName || Type == typeof(Transmitter_201).FullName;
            }
        }
        public bool IsTransmitter202
        {
            get
            {
                return Type == typeof(Transmitter_202).FullName || Type == typeof(Transmitter_202).FullName;
            }
        }
        public bool IsTransmitter1601
        {
            get
            {
                return Type == typeof(Transmitter_1601).FullName || Type == typeof(Transmitter_1601).FullName;
            }
        }
    }
}
