using System.Xml.Serialization;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Property or set of properties of the User Interface Plug-in. It is an rectangle area in the UIP and defines the position, size and the layout of a Connection Settings control.
    /// </summary>
    /// <remarks>
    /// This control is a complex control.
    /// It internally uses other controls (FDT-IPv4Address control and other) that are defined by properties 'IpAddress' and 'SubnetMask'
    /// </remarks>
    public class SecurityControlXmlEntity : FdtControlInfo
    {
    }
}
