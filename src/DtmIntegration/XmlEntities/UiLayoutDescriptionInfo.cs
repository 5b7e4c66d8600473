using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    /// <summary>
    /// Root of the LayoutDescription document: the navigation tree and the application views.
    /// </summary>
    [ComVisible(false)]
    [XmlRoot(ElementName = "UILayoutDescription")]
    public class UiLayoutDescriptionInfo
    {
        [XmlElement]
        public NavigationAreaInfo NavigationArea { get; set; }

        [XmlElement]
        public ApplicationAreaInfo ApplicationArea { get; set; }
    }
}
