/*
 * Holds one bit-enumeration option that XmlSerializer reads from an element's label, tooltip and
 * value attributes. ComVisible(false) keeps the type out of COM type library export.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

// Attribute added to prevent typelib export.

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    #region BitEnumeratorInfo class

    [ComVisible(false)]
    public class BitEnumeratorInfo
    {
        #region instance properties

        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }
        [XmlAttribute(AttributeName = "tooltip")]
        public string Tooltip { get; set; }
        /// <summary>
        /// Read as an unsigned 32-bit integer, so a negative or non-numeric attribute makes
        /// deserialization throw.
        /// </summary>
        [XmlAttribute(AttributeName = "value")]
        public uint Value { get; set; }

        #endregion 
    }

    #endregion 
}
