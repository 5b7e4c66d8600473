/*
 * Describes a control for XmlSerializer. The id, group type, label, tag and enabled flag come from
 * attributes, the position comes from a Location child element, and subclasses add their own
 * attributes.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class FdtControlInfo
    {
        public FdtControlInfo()
        {
            // Set before deserialization, so a control whose XML has no enabled attribute stays
            // enabled.
            Enabled = true;
        }

        [XmlAttribute(AttributeName = "controlId")]
        public string ControlId { get; set; }

        [XmlAttribute(AttributeName = "groupType")]
        public string GroupType { get; set; }

        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName = "tag")]
        public string Tag { get; set; }

        [XmlAttribute(AttributeName = "enabled")]
        public bool Enabled { get; set; }

        [XmlElement]
        public LocationInfo Location { get; set; }
    }
}
