/*
 * Caption control layout entry that adds an optional OverwriteSize child element to the base
 * control fields.
 */
using System.Xml;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;

    [ComVisible(false)]
    public class FdtCaptionControlInfo : FdtControlInfo
    {
        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }
    }
}
