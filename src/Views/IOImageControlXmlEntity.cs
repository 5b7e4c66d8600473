/*
 * Layout entity for the IO image control; it adds nothing to GenericViewInfo.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.Views
{
    public class IOImageControlXmlEntity : GenericViewInfo
    {
        public IOImageControlXmlEntity()
        {
        }

    }

}
