/*
 * Adds three optional child elements to the parameter control description: a choice collection, a
 * label-line override and a size override; XmlSerializer leaves each null when its element is
 * missing.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class FdtComboBoxControlInfo : FdtParameterControlInfo
    {
        [XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        [XmlElement]
        public OverwriteSizeInfo OverwriteSize { get; set; }
    }
}
