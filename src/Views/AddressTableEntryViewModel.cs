/*
 * View model for one address-table row, holding the channel number, device name and match state
 * shown for a parameter identified by Tag. When the user enters a channel, ApplyValueFromString
 * checks it through ValidateEntry against the parent AddressTableControlViewModel. On success,
 * NotifyParentAboutValidity serialises the row into a small XML buffer and passes it to that
 * parent's ApplyValueFromString. Two rows are equal when they share a non-empty Tag.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Mx80HARTGatewayGUI.Views.AddressTable;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
    public class AddressTableEntryViewModel : TypedParameterControlViewModel<string>
    {
        private string _defaultValue = string.Empty;
        private string _paramDescription = string.Empty;
        private ReadOnlyCollection<ChoiceViewModel> choices;
        private string _parentID = string.Empty;
        private Type _dataType = typeof(string);
        private bool _isEnum;
        private bool _revertRequested;
        private ParameterEntryType _entryType;

        public AddressTableEntryViewModel()
        {

        }

        public AddressTableEntryViewModel(ParameterEntryType gridEntryType)
        {
            _entryType = gridEntryType;
        }

        #region Public

        public string Vendor { get; set; }


        public string Date { get; set; }

        public string Description { get; set; }

        private string _channelNumber;
        public string ChannelNumber
        {
            get { return _channelNumber; }
            // Raises change notification under the name ChannelNo, not the property name; see
            // PropertyNames.
            set { SetProperty(ref _channelNumber, value, PropertyNames.ChannelNo); }
        }

        public string Version { get; set; }


        public string GuidTag { get; set; }

        private string matchState;
        public string MatchState
        {
            get
            {
                return matchState;
            }
            set
            {
                SetProperty(ref matchState, value, PropertyNames.State);
            }
        }
        
        private string deviceName;
        public string DeviceName
        {
            get
            {
                return deviceName;
            }
            set
            {
                // Notifies under Name, the value of PropertyNames.DeviceName.
                SetProperty(ref deviceName, value, PropertyNames.DeviceName);
            }
        }
        private bool valid;

        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get { return choices; }
        }


        public ParameterEntryType EntryType
        {
            get { return _entryType; }
            set { _entryType = value; }
        }

        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public bool RevertRequested
        {
            get { return _revertRequested; }
            // The field is cleared right after SetProperty, so the getter always returns false;
            // setting true only passes through SetProperty as a one-off signal.
            set { SetProperty(ref _revertRequested, value, "RevertRequested"); _revertRequested = false; }
        }

        public string DefaultDisplayValue
        {
            get { return _defaultValue; }
        }

        #region Parameter Description property

        /// <summary>
        /// Stores parameter's 'Description'
        /// </summary>
        public string ParameterDescription
        {
            get { return _paramDescription; }
            set { _paramDescription = value; }
        }
        #endregion

        
        public bool IsEnum
        {
            get { return _isEnum; }
            set { _isEnum = value; }

        }
        #region ParentID Property

        /// <summary>
        /// Stores the ID of the parameter group
        /// </summary>
        public string ParentID
        {
            get { return _parentID; }
            set { _parentID = value; }
        }

        #endregion
        private bool removeNode;
        public bool RemoveNode
        {
            get { return removeNode; }
            set { SetProperty(ref removeNode, value, PropertyNames.RemoveNode); }
        }
        #endregion //Public

        #region Apply value to model

        public override void ApplyValueFromString(string channelNumber)
        {
            // Input such as "12" parses to 12 and is kept only if the parent accepts that channel
            // for this Tag; "abc", or a row without such a parent, is rejected.
            if (ValidateEntry(channelNumber))
            {
                ChannelNumber = channelNumber;
                NotifyParentAboutValidity();
            }
            else
            {
                // On rejection the rejected text is assigned and then the held value is restored,
                // so the property ends unchanged after passing through SetProperty twice.
                string hold;
                hold = ChannelNumber;
                ChannelNumber = channelNumber;
                ChannelNumber = hold;
            }

        }


        public void NotifyParentAboutValidity()
        {
            // Nothing is sent when there is no address-table parent or when building the buffer
            // failed and returned null.
            if (Parent is AddressTableControlViewModel)
            {
                string data = CreateExchangeBuffer();
                if (!string.IsNullOrEmpty(data))
                {
                    var addressTableControlViewModel = Parent as AddressTableControlViewModel;
                    if (addressTableControlViewModel != null) (addressTableControlViewModel).ApplyValueFromString(data);
                }
            }
        }

        #endregion

        #region Convert model to string
        /// <summary>
        /// Assigns the Value from the model to the string.
        /// </summary>
        /// <returns>A string containing the Value of this class.</returns>
        public override string ConvertValueToString()
        {
            return Value;
        }

        /// <summary>
        /// Builds the XML for this row. For example, Tag T1, channel 3 and device D give an XML
        /// declaration followed by &lt;AddressTableParam&gt;&lt;Par Id="T1" Channel="3"
        /// DeviceName="D" /&gt;&lt;/AddressTableParam&gt;. The root element is closed when the
        /// XmlWriter is disposed, before the StringWriter is read.
        /// </summary>
        private string CreateExchangeBuffer()
        {
            try
            {
                using (var cachingStringWriter = new StringWriter())
                {
                    // Create a properly encoded XML document with the changed parameters
                    using (var writer = XmlWriter.Create(cachingStringWriter))
                    {
                        writer.WriteStartElement("AddressTableParam");

                        writer.WriteStartElement("Par");
                        writer.WriteAttributeString("Id", Tag);
                        writer.WriteAttributeString("Channel", ChannelNumber);
                        writer.WriteAttributeString("DeviceName", DeviceName);
                        writer.WriteEndElement();
                    }
                    return cachingStringWriter.ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception is only traced and the method returns null, which
                // NotifyParentAboutValidity treats as nothing to send.
                Trace.WriteLine(ex.Message);
            }

            return null;

        }
        #endregion


        #region Validate Entry
        /// <summary>
        /// Returns false for text that is not an Int32 or when Parent is not an
        /// AddressTableControlViewModel; otherwise the parent decides from the parsed number and
        /// this row's Tag.
        /// </summary>
        internal bool ValidateEntry(string channelNumber)
        {
            bool success = false;
            int result;
            if (Int32.TryParse(channelNumber, out result))
            {
                var addressTableControlViewModel = Parent as AddressTableControlViewModel;
                if (addressTableControlViewModel != null)
                {
                    success = addressTableControlViewModel.Validate(result, Tag);
                }
            }

            return success;
        }

        #endregion


        /// <summary>
        /// Notification names passed to SetProperty. Several differ from the property names, so
        /// listeners receive these strings, for example Name for DeviceName and ChannelNo for
        /// ChannelNumber.
        /// </summary>
        internal static class PropertyNames
        {
            public const string ChannelId = "Id";
            public const string DeviceName = "Name";
            public const string Vendor = "Vendor";
            public const string Version = "Version";
            public const string Date = "Date";
            public const string Descriptor = "Descriptor";
            public const string State = "MatchState";
            public const string GuidTag = "Tag";
            public const string RemoveNode = "RemoveNode";
            public const string ValidNode = "Valid";
            public const string ChannelNo = "ChannelNo";
        }



        /// <summary>
        /// Two rows match when the other row's Tag is non-empty and equal to this row's Tag; any
        /// other case falls back to the base comparison.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj  is AddressTableEntryViewModel) && !string.IsNullOrEmpty((obj as AddressTableEntryViewModel).Tag) && ((obj as AddressTableEntryViewModel).Tag.Equals(this.Tag)))
                return true;
            else
                return base.Equals(obj);
        }
    }
}
