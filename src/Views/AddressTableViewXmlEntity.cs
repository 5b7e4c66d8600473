using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.Xml;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using System.Windows.Forms;
using Mx80HARTGatewayGUI.Views;
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.Helpers;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// AddressTable View Xml Class contains View Xml specific to AddressTable
    /// </summary>
    public class AddressTableViewXmlEntity : GenericViewInfo
    {
    }
}
