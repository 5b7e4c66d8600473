
/*
 * XML-serialization entity for one application area: a tooltip flag and an ordered, mixed list of
 * views. Each listed child element name is bound to one ViewLayoutInfo subtype. XmlSerializer
 * therefore creates the matching type for every element and keeps document order in
 * ApplicationViews.
 */
using Mx80HARTGatewayGUI.Helpers;
using Mx80HARTGatewayGUI;
using Mx80HARTGatewayGUI.Views;
namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ApplicationAreaInfo
    {
        /// <summary>
        /// Read from the enableIconTooltip attribute. When the attribute is absent it stays false.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute(AttributeName = "enableIconTooltip")]
        public bool EnableIconTooltip { get; set; }

        /// <summary>
        /// To support a new view element, add a name-to-type line here. XmlSerializer does not map
        /// element names missing from this list to any view, so they never reach the array.
        /// XmlElement and XmlElementAttribute are the same attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InstrumentStatusViewControl", typeof(InstrumentStatusViewXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("TabbedContainer", typeof(TabbedViewInfo))]
        [System.Xml.Serialization.XmlElementAttribute("ModuleInfoControl", typeof(ModuleInfoControlXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("SecurityView", typeof(SecurityViewXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("EipReadOnlyView", typeof(EipReadOnlyViewXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("HostCommStatusControl", typeof(HostCommunicationStatusControlXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("ParamViewControl", typeof(ParametersControlXmlEntity))]
        [System.Xml.Serialization.XmlElement("AddressTableViewControl", typeof(AddressTableViewXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("DeviceInfoControl", typeof(DeviceInfoControlXmlEntity))] 
        [System.Xml.Serialization.XmlElementAttribute("MultiplexerStatusControl", typeof(MultiplexerStatusControlXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("GenericView", typeof(GenericViewInfo))]
        [System.Xml.Serialization.XmlElement("SNMPConfigControl", typeof(SNMPConfigControlXmlEntity))]
        [System.Xml.Serialization.XmlElementAttribute("IOImageControl", typeof(IOImageControlXmlEntity))]
        public ViewLayoutInfo[] ApplicationViews { get; set; }
    }
}
