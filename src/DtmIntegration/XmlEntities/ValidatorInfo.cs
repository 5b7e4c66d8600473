/*
 * Describes a validator read from XML. The type, min and max attributes stay raw strings, and
 * nothing here parses them or checks a range.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
   [ComVisibleAttribute(false)]
   public class ValidatorInfo
   {
      [XmlAttribute(AttributeName = "type")]
      public string Type { get; set; }

      [XmlAttribute(AttributeName = "min")]
      public string Min { get; set; }

      [XmlAttribute(AttributeName = "max")]
      public string Max { get; set; }
   }
}
