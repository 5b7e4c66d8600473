/*
 * Adds no members to FdtControlInfo; only its type differs.
 */
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
   public class ParamConfigControlXmlEntity : FdtControlInfo
   {
   }
}
