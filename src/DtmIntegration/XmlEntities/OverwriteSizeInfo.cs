/*
 * XML-serialized control size read from the controlWidth and controlHeight attributes; both stay 0
 * when an attribute is absent, since the constructor sets them first.
 */
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class OverwriteSizeInfo
    {
        public OverwriteSizeInfo()
        {
            ControlWidth = 0;
            ControlHeight = 0;
        }

        [XmlAttribute(AttributeName = "controlHeight")]
        public int ControlHeight { get; set; }

        [XmlAttribute(AttributeName = "controlWidth")]
        public int ControlWidth { get; set; }
    }
}
