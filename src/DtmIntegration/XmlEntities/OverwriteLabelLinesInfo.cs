using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
   /// <summary>
   /// Entity for holding OverwriteLineLines xml data
   /// </summary>
   [ComVisible(false)]
   public class OverwriteLabelLinesInfo
   {
      /// <summary>
      /// Gets or sets the label lines.
      /// </summary>
      /// <value>
      /// The label lines.
      /// </value>
      [XmlAttribute(AttributeName = "labelLines")]
      public int LabelLines { get; set; }
   }
}
