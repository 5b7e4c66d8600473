/*
 * Distinct GenericViewInfo subtype that the DeviceInfoControl XML element deserializes into.
 */
using System.Xml.Serialization;
using Mx80HARTGatewayGUI;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    public class DeviceInfoControlXmlEntity : GenericViewInfo { }
}
