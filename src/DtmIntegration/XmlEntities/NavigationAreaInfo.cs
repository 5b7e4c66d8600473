/*
 * Holds the navigation entries, read from repeated Entry elements with no wrapper, plus a hide
 * attribute kept as raw text.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class NavigationAreaInfo
    {
        [XmlElement(Type = typeof(EntryInfo), ElementName = "Entry")]
        public EntryInfo[] Entries { get; set; }

        [XmlAttribute(AttributeName = "hide")]
        public string Hide { get; set; }
    }
}
