/*
 * Holds one control's runtime state as XmlSerializer reads or writes it in XML. Flags, size, text
 * and value become attributes, while the choice list and the validator become child elements. Each
 * bool or int attribute is paired with an XmlIgnore'd ...Specified flag. XmlSerializer checks that
 * flag to decide whether to write the attribute, and sets it when it finds the attribute on input.
 * String attributes need no such flag, because a null string is simply left out.
 */
using System.Xml;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    using System.Runtime.InteropServices;
    using System.Xml;
    using System.Xml.Serialization;

    [ComVisible(false)]
    public class ControlDataInfo
    {
        [XmlAttribute(AttributeName="available")]
        public bool Available { get; set; }

        /// <summary>
        /// When this is false, XmlSerializer omits the available attribute on output. After
        /// reading, false means the XML had no such attribute and Available just holds its default
        /// of false.
        /// </summary>
        [XmlIgnore]
        public bool AvailableSpecified { get; set; }

        [XmlElement]
        public ChoiceCollectionInfo ChoiceCollection { get; set; }

        [XmlAttribute(AttributeName="enabled")]
        public bool Enabled { get; set; }

        [XmlIgnore]
        public bool EnabledSpecified { get; set; }

        [XmlAttribute(AttributeName="height")]
        public int Height { get; set; }

        [XmlIgnore]
        public bool HeightSpecified { get; set; }

        [XmlAttribute(AttributeName="imagePath")]
        public string ImagePath { get; set; }

        [XmlAttribute(AttributeName="label")]
        public string Label { get; set; }

        [XmlAttribute(AttributeName="modified")]
        public bool Modified { get; set; }

        [XmlIgnore]
        public bool ModifiedSpecified { get; set; }

        [XmlAttribute(AttributeName="refreshing")]
        public bool Refreshing { get; set; }

        [XmlIgnore]
        public bool RefreshingSpecified { get; set; }

        [XmlAttribute(AttributeName="resourceId")]
        public string ResourceId { get; set; }

        [XmlAttribute(AttributeName="semanticError")]
        public string SemanticError { get; set; }

        [XmlAttribute(AttributeName="inconsistentFlag")]
        public string InconsistentFlag { get; set; }

        /// <summary>
        /// StringLength is written only when StringLengthSpecified is true. An absent attribute
        /// reads back as 0, and this flag is what tells it apart from an explicit 0.
        /// </summary>
        [XmlAttribute(AttributeName="stringLength")]
        public int StringLength { get; set; }

        [XmlIgnore]
        public bool StringLengthSpecified { get; set; }

        [XmlAttribute(AttributeName="tag")]
        public string Tag { get; set; }

        [XmlAttribute(AttributeName="tooltip")]
        public string Tooltip { get; set; }

        [XmlAttribute(AttributeName="unit")]
        public string Unit { get; set; }

        [XmlElement]
        public ValidatorInfo Validator { get; set; }

        [XmlAttribute(AttributeName="value")]
        public string Value { get; set; }

        [XmlAttribute(AttributeName="visible")]
        public bool Visible { get; set; }

        [XmlIgnore]
        public bool VisibleSpecified { get; set; }

        [XmlAttribute(AttributeName="width")]
        public int Width { get; set; }

        [XmlIgnore]
        public bool WidthSpecified { get; set; }
    }
}
