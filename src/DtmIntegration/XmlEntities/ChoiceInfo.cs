/*
 * Holds one choice that XmlSerializer reads from the caption and tag attributes; each stays null
 * when its attribute is absent.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class ChoiceInfo
    {
        [XmlAttribute(AttributeName = "caption")]
        public string Caption { get; set; }

        [XmlAttribute(AttributeName = "tag")]
        public string Tag { get; set; }
    }
}
