/*
 * XML-serialisable list of choices, each read from a repeated Choice element into the Choices
 * array.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class ChoiceCollectionInfo
    {
        [XmlElement(ElementName = "Choice", Type = typeof(ChoiceInfo))]
        public ChoiceInfo[] Choices { get; set; }
    }
}
