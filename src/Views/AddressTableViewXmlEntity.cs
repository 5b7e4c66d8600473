using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.Xml;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities.SerializingEntities;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities.SerializingEntities.DeviceInstanceIDEntities;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using System.Windows.Forms;
using Mx80HARTGatewayGUI.Views;
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.Helpers;
using Mx80HARTGatewayGUI.Services;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// AddressTable View Xml Class contains View Xml specific to AddressTable
    /// </summary>
    public class AddressTableViewXmlEntity : GenericViewInfo
    {
    }
}
