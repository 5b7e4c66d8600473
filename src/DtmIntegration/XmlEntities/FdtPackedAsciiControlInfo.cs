/*
 * Packed-ASCII control entry that serializes exactly like the text control it derives from.
 */
namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class FdtPackedAsciiControlInfo : FdtTextControlInfo
    {
    }
}
