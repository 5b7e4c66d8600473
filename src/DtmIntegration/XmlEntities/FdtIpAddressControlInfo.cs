using System.Runtime.InteropServices;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    /// <summary>
    /// Property or set of properties of the User Interface Plug-in. It is an rectangle area in the UIP and defines the position, size and the layout of an IPv4 Address control.
    /// </summary>
    /// <remarks>
    /// This is a very generic control that use to be parameter of complex controls or simple selection criteria. It has only a very limited use as a stand alone control.
    /// </remarks>
    [ComVisible(false)]
    public class FdtIpAddressControlInfo : FdtParameterControlInfo
    {
    }
}
