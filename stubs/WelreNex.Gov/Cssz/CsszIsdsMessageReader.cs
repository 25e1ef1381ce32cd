// Stand-in for the maker's government-services library WelreNex.Gov: reads the e-Neschopenka
// notification that ČSSZ sends as a data-box (ISDS) message.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace WelreNex.Gov.Cssz
{
    public static class CsszIsdsMessageReader
    {
        /// <summary>
        /// The one notification of the message in the file.
        /// </summary>
        public static CsszENeschopenkaData ReadENeschopenka(string fileName)
        {
            XElement notification = XDocument.Load(fileName).Descendants(nameof(CsszENeschopenkaData)).FirstOrDefault();
            if (notification == null)
            {
                throw new InvalidDataException($"Zpráva datové schránky {fileName} neobsahuje notifikaci e-Neschopenky.");
            }
            return (CsszENeschopenkaData)new XmlSerializer(typeof(CsszENeschopenkaData)).Deserialize(notification.CreateReader());
        }
    }
}
