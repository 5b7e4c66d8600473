using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
   /// <summary>
   /// Class that holds all needed information to layout a tabbed view in a instrument.
   /// </summary>
   [ComVisible(false)]
   public class TabbedViewInfo : ViewLayoutInfo
   {
      /// <summary>
      /// Gets or sets the tabbed views.
      /// </summary>
      /// <value>
      /// This is a collection of genericView elements.
      /// </value>
      [XmlElement(ElementName = "GenericView", Type = typeof(GenericViewInfo))]
      public ViewLayoutInfo[] TabbedViews { get; set; }
   }
}
