using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities {
    /// <summary>
    /// Xml element containing one tabinfo element, so part of the 'ViewsInfo' element in the DeviceInfo.xml
    /// </summary>
    [ComVisible(false)]
    public class ViewLayoutInfo {
        #region -- Xml Attributes
        /// <summary>
        /// The labels will autosize its width and therefor the other controls will fit behind it.
        /// </summary>
        [XmlAttribute(AttributeName = "autoSizeLables")]
        public bool AutoSizeLabelWidths { get; set; }

        /// <summary>
        /// Controls the helpcontext shown when pressing F1 while a control of this view has focus. 
        /// </summary>
        [XmlAttribute(AttributeName = "helpContextId")]
        public string HelpContextId { get; set; }

        /// <summary>
        /// Gets or sets the viewId: non unique identifier, used in LoadView(viewId, containerId)
        /// It might be that a view can be load that belongs to another part, then it will ask, but only for the passed device information and passed device communication
        /// if the datasourceId does not exist in the registered manager, the other device API can be used .e.g FdtFactoryDevice
        /// </summary>
        [XmlAttribute(AttributeName = "viewId")]
        public string ViewId { get; set; }
        #endregion
    }
}
