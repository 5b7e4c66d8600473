/*
 * Holds one row of the instrument status grid as a typed string parameter view model whose text
 * fields and flags are stored through the base SetProperty, each with a key from PropertyNames.
 * When the UI applies a value, the row does not change itself. Instead it builds a small XML
 * buffer from its Channel and Scan values and hands it to a parent
 * InstrumentStatusControlViewModel, which does the actual apply. Equals treats two rows as the
 * same entry when Channel, Manufacturer, DeviceTypeID and Status match.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Class to hold device status, property change notification, and property names.
    /// </summary>
    public class InstrStatusGridEntryViewModel : TypedParameterControlViewModel<string>
    {
        /// <summary>
        /// Set only by the two-argument constructor; every other constructor leaves it null, and
        /// Choices returns it as it is.
        /// </summary>
        private readonly ReadOnlyCollection<ChoiceViewModel> _choices;
        private bool _isEnum;
        private bool _revertRequested;
        /// <summary>
        /// Left at the enum's default value by the parameterless constructor; the EntryType setter
        /// can replace it later.
        /// </summary>
        private ParameterEntryType _entryType;

        private String _channel;
        public String Channel
        {
            get
            {
                return this._channel;
            }
            set
            {
                this.SetProperty(ref this._channel, value, PropertyNames.ColChannel);
            }
        }

        private String _manufacturer;
        public String Manufacturer
        {
            get
            {
                return this._manufacturer;
            }
            set
            {
                this.SetProperty(ref this._manufacturer, value, PropertyNames.ColManufacturer);
            }
        }

        private String _deviceTypeID;
        public String DeviceTypeID
        {
            get
            {
                return this._deviceTypeID;
            }
            set
            {
                this.SetProperty(ref this._deviceTypeID, value, PropertyNames.ColDevTypeId);
            }
        }

        private String _uniqueID;
        public String UniqueID
        {
            get
            {
                return this._uniqueID;
            }
            set
            {
                this.SetProperty(ref this._uniqueID, value, PropertyNames.ColUniqueID);
            }
        }

        private String _deviceStatus;
        public String DeviceStatus
        {
            get
            {
                return this._deviceStatus;
            }
            set
            {
                this.SetProperty(ref this._deviceStatus, value, PropertyNames.ColDevStatus);
            }
        }

        /// <summary>
        /// Kept as text like the other grid columns, so a caller assigns a string here rather than
        /// a bool.
        /// </summary>
        private String _isDuplicate;
        public String IsDuplicate
        {
            get
            {
                return this._isDuplicate;
            }
            set
            {
                this.SetProperty(ref this._isDuplicate, value, PropertyNames.IsDuplicate);
            }
        }

        private String _commStatus;
        public String CommStatus
        {
            get
            {
                return this._commStatus;
            }
            set
            {
                this.SetProperty(ref this._commStatus, value, PropertyNames.ColCommStatus);
            }
        }

        /// <summary>
        /// Tries and Failures are stored as display strings; no counting or parsing happens in this
        /// class.
        /// </summary>
        private String _tries;
        public String Tries
        {
            get
            {
                return this._tries;
            }
            set
            {
                this.SetProperty(ref this._tries, value, PropertyNames.ColTries);
            }
        }
        private String _failures;
        public String Failures
        {
            get
            {
                return this._failures;
            }
            set
            {
                this.SetProperty(ref this._failures, value, PropertyNames.ColFailures);
            }
        }

        private String _status;
        public String Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this.SetProperty(ref this._status, value, PropertyNames.ColStatus);
            }
        }

        /// <summary>
        /// Drives the Modified attribute in CreateExchangeBuffer: true is written as "1" and false
        /// as "0".
        /// </summary>
        private bool _scan;
        public bool Scan
        {
            get
            {
                return this._scan;
            }
            set
            {
                this.SetProperty(ref this._scan, value, PropertyNames.ColScan);
            }
        }

        /// <summary>
        /// Holds the orginal xml from the FDR file
        /// </summary>
        public string InitialXml { get; set; }

        bool _removeNode = false;
        public bool RemoveNode
        {
            get
            {
                return this._removeNode;
            }
            set
            {
                this.SetProperty(ref this._removeNode, value, PropertyNames.RemoveNode);
            }
        }

        #region PropertyNames

        /// <summary>
        /// Holds the names of the properties
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// Each key's text equals its constant's name, and the keys are passed to SetProperty
            /// in place of the C# property names. For example, the Channel setter uses
            /// "ColChannel", not "Channel".
            /// </summary>
            public const string ColManufacturer = "ColManufacturer";
            public const string ColDevTypeId = "ColDevTypeId";
            public const string ColCommStatus = "ColCommStatus";
            public const string ColDevStatus = "ColDevStatus";
            public const string ColTries = "ColTries";
            public const string ColFailures = "ColFailures";
            public const string ColStatus = "ColStatus";
            public const string ColScan = "ColScan";
            public const string ColChannel = "ColChannel";
            public const string RemoveNode = "RemoveNode";
            public const string ColUniqueID = "ColUniqueID";
            public const string IsDuplicate = "IsDuplicate";
        }
        #endregion

        /// <summary>
        /// Starts as an empty string; DefaultValue reads and writes it, and DefaultDisplayValue
        /// returns the same text unformatted.
        /// </summary>
        private string _defaultValue = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrStatusGridEntryViewModel"/> class.
        /// </summary>
        public InstrStatusGridEntryViewModel()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrStatusGridEntryViewModel"/> class.
        /// </summary>
        /// <param name="gridEntryType">Type of the grid entry.</param>
        public InstrStatusGridEntryViewModel(ParameterEntryType gridEntryType)
        {
            this._entryType = gridEntryType;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrStatusGridEntryViewModel"/> class.
        /// </summary>
        /// <param name="gridEntryType">Type of the grid entry.</param>
        /// <param name="choices">The choices.</param>
        public InstrStatusGridEntryViewModel(ParameterEntryType gridEntryType, ReadOnlyCollection<ChoiceViewModel> choices)
        {
            this._entryType = gridEntryType;
            this._choices = choices;
        }

        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get
            {
                return this._choices;
            }
        }

        public ParameterEntryType EntryType
        {
            get
            {
                return this._entryType;
            }
            set
            {
                this._entryType = value;
            }
        }

        public string DefaultValue
        {
            get
            {
                return this._defaultValue;
            }
            set
            {
                this._defaultValue = value;
            }
        }
        
        public bool RevertRequested
        {
            get
            {
                return this._revertRequested;
            }

            set
            {
                this.SetProperty(ref this._revertRequested, value, "RevertRequested");
                // The field is reset right after SetProperty, so the getter reads false afterward.
                // Each later assignment of true therefore starts again from a stored false.
                this._revertRequested = false; // save some time in case the property is not set to false otherwise
            }
        }

        public string DefaultDisplayValue
        {
            get
            {
                return this._defaultValue;
            }
        }

        public bool IsEnum
        {
            get
            {
                return this._isEnum;
            }
            set
            {
                this._isEnum = value;
            }
        }

        /// <summary>
        /// Sets the value from the passed value, which is unformatted, for example by directly reading a text box.
        /// </summary>
        /// <param name="value">The passed value which was read from the UI.</param>
        public override void ApplyValueFromString(string value)
        {
            // The cast result is used only inside the type check that follows, so a row whose
            // parent is another type ignores the call entirely.
            Mx80HARTGatewayGUI.Views.InstrumentStatus.InstrumentStatusControlViewModel instrumentStatusViewModel = this.Parent as Mx80HARTGatewayGUI.Views.InstrumentStatus.InstrumentStatusControlViewModel;
            if (this.Parent is Mx80HARTGatewayGUI.Views.InstrumentStatus.InstrumentStatusControlViewModel)
            {               
                // The buffer is built from this row's Channel and Scan, not from the text passed
                // in.
                string xmlStr = this.CreateExchangeBuffer();
                // CreateExchangeBuffer returns null when writing throws, so in that case nothing
                // is forwarded to the parent.
                if (!string.IsNullOrEmpty(xmlStr))
                {
                    instrumentStatusViewModel.ApplyValueFromString(xmlStr);
                }
            }
        }

        /// <summary>
        /// Gets the value as string.
        /// </summary>
        public override string ConvertValueToString()
        {
            // Returns the base typed Value as it is, because the value type is already string.
            return this.Value;
        }
        
        /// <summary>
        /// Gets the exchange buffer.
        /// </summary>
        /// <returns></returns>
        private string CreateExchangeBuffer()
        {
            try
            {
                // Produces one InstrStatus element holding one Par element. For example, with
                // Channel "3" and Scan true, the result is an XML declaration followed by
                // <InstrStatus><Par Id="3" Modified="1" /></InstrStatus>.
                using (System.IO.StringWriter sw = new System.IO.StringWriter())
                {
                    using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sw))
                    {
                        // Only Par gets an explicit end call; disposing the XmlWriter closes
                        // InstrStatus, since the writer ends any elements still open when it is
                        // closed.
                        writer.WriteStartElement("InstrStatus");
                        writer.WriteStartElement("Par");
                        writer.WriteAttributeString("Id", this.Channel);
                        // Convert.ToInt16(1) formatted with the invariant culture yields "1", and
                        // 0 yields "0", whatever the current culture is.
                        writer.WriteAttributeString("Modified", this.Scan ? Convert.ToInt16(1).ToString(System.Globalization.CultureInfo.InvariantCulture) : Convert.ToInt16(0).ToString(System.Globalization.CultureInfo.InvariantCulture));

                        writer.WriteEndElement(); //Par
                    }

                    // Read only after the inner using block has disposed the writer, so buffered
                    // output and closing tags have reached the StringWriter by this point.
                    return sw.ToString();
                }
            }
            catch (System.Exception e)
            {
                // Any failure while writing is only traced, and control falls through to the null
                // return below.
                System.Diagnostics.Trace.WriteLine(e.Message);
            }

            return null;
        }

        public override bool Equals(object obj)
        {
            InstrStatusGridEntryViewModel instStatus = obj as InstrStatusGridEntryViewModel;

            // The null checks apply only to obj's fields: a null Channel on obj makes the rows
            // unequal even when this row's Channel is also null. UniqueID, Scan and the remaining
            // columns are not compared.
            if ((instStatus == null) ||
                (instStatus.Channel == null) || (!instStatus.Channel.Equals(this.Channel)) ||
                (instStatus.Manufacturer == null) || (!instStatus.Manufacturer.Equals(this.Manufacturer)) ||
                (instStatus.DeviceTypeID == null) || (!instStatus.DeviceTypeID.Equals(this.DeviceTypeID)) ||
                (instStatus.Status == null) || (!instStatus.Status.Equals(this.Status)))
            {
                return false;
            }

            return true;
        }
    }
}
