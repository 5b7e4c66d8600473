/*
 * Maps a DTMInfo element's attributes to properties for XmlSerializer, with text attributes as
 * strings and two flags as booleans. The two boolean flags each have a companion Specified
 * property in XmlSerializer's pattern: while it is false the flag is not written, and on reading
 * it tells whether the attribute was present. String attributes left null are omitted from the
 * output. FdtOptionControlInfo extends the base control description with two child elements held
 * in plain backing fields.
 */
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [System.Runtime.InteropServices.ComVisible(false)]
    [XmlRoot(ElementName = "DTMInfo")]
    public class DtmInfo
    {
        [XmlAttribute(AttributeName = "dataSetState")]
        public string DataSetState
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "name")]
        public string DtmName
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "isCommunicating")]
        public bool IsCommunicating
        {
            get;
            set;
        }

        /// <summary>
        /// Must be set to true before serializing, or isCommunicating is left out even when
        /// IsCommunicating is true.
        /// </summary>
        public bool IsCommunicatingSpecified
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "isPrivateDialogEnabled")]
        public bool IsPrivateDialogEnabled
        {
            get;
            set;
        }

        /// <summary>
        /// Same role for isPrivateDialogEnabled; a false IsPrivateDialogEnabled is only written
        /// when this is true.
        /// </summary>
        public bool IsPrivateDialogEnabledSpecified
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "modifiedInDevice")]
        public string ModifiedInDevice
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "state")]
        public string State
        {
            get;
            set;
        }

        [XmlAttribute(AttributeName = "userLevel")]
        public string UserLevel
        {
            get;
            set;
        }
    }

    [System.Runtime.InteropServices.ComVisible(false)]
    public class FdtOptionControlInfo : FdtParameterControlInfo
    {

        /// <summary>
        /// Null leaves the ChoiceCollection element out of the serialized output.
        /// </summary>
        private ChoiceCollectionInfo choiceCollectionField;

        private OverwriteLabelLinesInfo overwriteLabelLinesField;

        [System.Xml.Serialization.XmlElementAttribute()]
        public ChoiceCollectionInfo ChoiceCollection
        {
            get
            {
                return this.choiceCollectionField;
            }
            set
            {
                this.choiceCollectionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute()]
        public OverwriteLabelLinesInfo OverwriteLabelLines
        {
            get
            {
                return this.overwriteLabelLinesField;
            }
            set
            {
                this.overwriteLabelLinesField = value;
            }
        }
    }
}
