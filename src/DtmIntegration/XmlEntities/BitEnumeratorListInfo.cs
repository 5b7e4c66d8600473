/*
 * Holds BitEnumeratorInfo items that XmlSerializer reads from repeated BitEnumerator elements,
 * with no wrapping element around them.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class BitEnumeratorListInfo
    {
        [XmlElement(ElementName = "BitEnumerator", Type = typeof(BitEnumeratorInfo))]
        public BitEnumeratorInfo[] BitEnumerators { get; set; }
    }
}
