using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    /// <summary>
    /// Static text control layout with optional size and label-line overrides.
    /// </summary>
    [ComVisible(false)]
    public class FdtStaticTextControlInfo : FdtControlInfo
    {
        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }
    }
}
