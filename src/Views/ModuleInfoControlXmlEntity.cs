/*
 * Adds no members and reuses GenericViewInfo's layout data under its own type.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
   public class ModuleInfoControlXmlEntity : GenericViewInfo
   {
   }
}
