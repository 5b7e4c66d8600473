using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Layout information for the instrument status view.
    /// </summary>
    public class InstrumentStatusViewXmlEntity : GenericViewInfo
    {
    }//InstrumentStatusViewXmlEntity
}
