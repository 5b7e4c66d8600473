/*
 * Layout entry for a rack id control: the usual FdtControlInfo data plus the raw RackIdAttr
 * attribute string.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl
{
   public class RackIdXmlEntity : FdtControlInfo
   {
      [XmlAttribute(AttributeName = "RackIdAttr")]
      public string RackIdXml
      {
         get;
         set;
      }
   }
}
