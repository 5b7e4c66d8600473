using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.AddressTable
{
    /// <summary>
    /// Layout entity of the address table control; adds nothing to FdtControlInfo.
    /// </summary>
    public class AddressTableControlXmlEntity : FdtControlInfo
    {
    }
}
