namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    using System.Xml.Serialization;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents information about the bit enumerated control.
    /// </summary>
    [ComVisible(false)]
    public class FdtBitEnumeratedControlInfo : FdtParameterControlInfo
    {
        /// <summary>
        /// Gets or sets BitEnumeratorList information.
        /// </summary>
        [XmlElement]
        public BitEnumeratorListInfo BitEnumeratorList { get; set; }

        /// <summary>
        /// Gets or sets OverwriteLabelLines information.
        /// </summary>
        [XmlElement]
        public OverwriteLabelLinesInfo OverwriteLabelLines { get; set; }

        /// <summary>
        /// Gets or sets validator information.
        /// </summary>
        [XmlElement]
        public ValidatorInfo Validator { get; set; }
    }
}
