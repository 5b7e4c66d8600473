/*
 * Declares an empty internal class with no fields or methods.
 */
namespace Mx80HARTGatewayGUI.Helpers
{
    internal class IECWordDataType
    {
    }
}
