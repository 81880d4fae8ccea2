/*
 * Holds the transmitter descriptions loaded from the XML files in the Configurations\Transmitters
 * folder beside the executable, and looks entries up by name or device id. The list is empty until
 * LoadAsync succeeds. The explicit ITransmitterService members forward to protected virtual ones,
 * so a subclass can replace the source or the lookups.
 */
using MineTra.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Xml;
using System.Xml.Serialization;

namespace MineTra.Transmitters
{
    public class TransmitterService : ITransmitterService
    {
        private List<Transmitter> m_Transmitters = null;

        protected virtual IEnumerable<Transmitter> Transmitters
        {
            get
            {
                if (m_Transmitters == null)
                {
                    m_Transmitters = new List<Transmitter>();
                }
                return m_Transmitters;
            }
        }

        protected virtual Transmitter GetTransmitterByName(string name)
        {
            return Transmitters.FirstOrDefault(currentTransmitter => currentTransmitter.Name == name);
        }

        protected virtual Transmitter GetTransmitterByDeviceId(string id)
        {
            // Matches by prefix in list order: the first entry whose non-blank DeviceId begins the
            // given id wins. An entry with a shorter DeviceId earlier in the list therefore
            // shadows longer ones after it.
            return Transmitters.FirstOrDefault(currentTransmitter => !string.IsNullOrWhiteSpace(currentTransmitter.DeviceId) && id.StartsWith(currentTransmitter.DeviceId));
        }

        protected virtual Task<bool> LoadAsync()
        {
            return TaskEx.Run<bool>(delegate {
                XmlSerializer serializer = new XmlSerializer(typeof(Transmitter));
                string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "Configurations\\Transmitters");
                if (!Directory.Exists(path))
                {
                    // A missing folder reports false and leaves any previously loaded list in
                    // place.
                    return false;
                }
                List<Transmitter> list = new List<Transmitter>();

                foreach (string fileName in Directory.GetFiles(path, "*.xml"))
                {
                    // With no resolver and DTDs prohibited, the reader neither processes DTDs nor
                    // fetches external resources referenced by a file.
                    var xmlReaderSettings = new XmlReaderSettings
                    {
                        XmlResolver = null,
                        DtdProcessing = DtdProcessing.Prohibit,
                    };
                    using (XmlReader xmlReader = XmlReader.Create(fileName, xmlReaderSettings))
                    {
                        Transmitter result = null;
                        try
                        {
                            result = serializer.Deserialize(xmlReader) as Transmitter;
                        }
                        catch (InvalidOperationException)
                        {
                            // XmlSerializer reports malformed or mismatched XML as
                            // InvalidOperationException. Such a file is skipped, and loading
                            // continues with the next file.
                            continue;
                        }
                        if (result == null)
                            continue;
                        result.ImageUri = new Uri(Path.Combine(path, result.ImageName));
                        list.Add(result);
                    }
                }
                // The new list replaces the old one in a single assignment, only after every file
                // has been read, so lookups never see a half-filled list.
                m_Transmitters = list;
                return true;
            });
        }

        IEnumerable<Transmitter> ITransmitterService.Transmitters => Transmitters;

        Transmitter ITransmitterService.GetTransmitterByName(string name)
        {
            return GetTransmitterByName(name);
        }

        Transmitter ITransmitterService.GetTransmitterByDeviceId(string id)
        {
            return GetTransmitterByDeviceId(id);
        }

        Task<bool> ITransmitterService.LoadAsync()
        {
            return LoadAsync();
        }
    }
}
