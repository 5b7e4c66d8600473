/*
 * Defines a view info type that adds no members to GenericViewInfo.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    public class SecurityViewXmlEntity : GenericViewInfo { }
}
