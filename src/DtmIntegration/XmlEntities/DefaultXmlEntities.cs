/*
 * Defines XML-serializable shapes for a tree of labelled entries and for the ViewData root, whose
 * ControlData children become ControlDataInfo objects. An EntryInfo nests further EntryInfo
 * objects through repeated Entry child elements, so the tree can be any depth.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

// Attribute added to prevent typelib export.

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    #region EntryInfo class

    [ComVisible(false)]
    public class EntryInfo
    {
        #region instance properties

        [XmlAttribute(AttributeName = "assignedApplicationViewId")]
        public string AssignedApplicationViewId { get; set; }
        /// <summary>
        /// Entry children sit directly under their parent element with no wrapping array element,
        /// and each one becomes an EntryInfo.
        /// </summary>
        [XmlElement(ElementName = "Entry", Type = typeof(EntryInfo))]
        public EntryInfo[] Entries { get; set; }
        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }
        [XmlAttribute(AttributeName = "tag")]
        public string Tag { get; set; }

        #endregion
    }

    #endregion

    #region ViewDataInfo class

    [ComVisible(false)]
    [XmlRoot(ElementName = "ViewData")]
    public class ViewDataInfo
    {
        /// <summary>
        /// Each ControlData child of the ViewData root becomes one array item, in document order.
        /// </summary>
        [XmlElement(ElementName = "ControlData", Type = typeof(ControlDataInfo))]
        public ControlDataInfo[] ControlData { get; set; }
    }

    #endregion
}
