/*
 * Text parameter control layout entry that adds string length, auto-size, and optional size,
 * label-line and validator child elements. Its int and bool attributes have no Specified flags, so
 * XmlSerializer writes them even when they are 0 or false.
 */
using System.Xml;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;

    [ComVisible(false)]
    public class FdtTextControlInfo : FdtParameterControlInfo
    {
        [XmlAttribute(AttributeName="stringLength")]
        public int StringLength { get; set; }

        [XmlAttribute(AttributeName="autoSize")]
        public bool AutoSize { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public ValidatorInfo Validator { get; set; }
    }
}
