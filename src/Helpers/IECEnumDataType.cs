/*
 * An empty class with no members, so it holds no data.
 */
namespace Mx80HARTGatewayGUI.Helpers
{
   public class IECEnumDataType
   {
   }
}
