/*
 * FDT control description that adds a deviceInfo XML attribute, kept as raw text in DeviceInfoXml.
 */
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView
{
    public class DeviceDetailsXmlEntity : FdtControlInfo
    {
        [XmlAttribute(AttributeName = "deviceInfo")]
        public string DeviceInfoXml { get; set; }
    }
}
