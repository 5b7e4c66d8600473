/*
 * Row view model for an instrument values grid. ParamName and eight channel columns raise change
 * notifications under column names, and an optional read-only list of choices is fixed at
 * construction. Applying a value from the view does not store it. Instead the row is marked valid
 * and, when the parent is an IOMappingControlViewModel, an InstrumentScan XML fragment built from
 * Tag, ScanValue and Modified is pushed into the parent as its value, together with a validity
 * flag. RevertRequested acts as a one-shot notification that resets itself.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.Diagnostics;

namespace Mx80HARTGatewayGUI.Views
{
    public class InstrValuesGridEntryViewModel : TypedParameterControlViewModel<String>
    {
        /// <summary>
        /// Set only by the two-argument constructor; the other constructors leave it null, so
        /// Choices returns null for them.
        /// </summary>
        private readonly ReadOnlyCollection<ChoiceViewModel> _choices;

        /// <summary>
        /// Backs both DefaultValue and DefaultDisplayValue, and starts as an empty string rather
        /// than null.
        /// </summary>
        string _defaultValue = String.Empty;

        private Boolean _isEnum;
        private Boolean _revertRequested;

        #region PropertyNames class

        /// <summary>
        /// Column names used as property-change names; RemoveNode also serves as the name for its
        /// own property.
        /// </summary>
        public static class PropertyNames
        {
            public const string ColParam = "ColParam";
            public const string ColChannel0 = "ColChannel0";
            public const string ColChannel1 = "ColChannel1";
            public const string ColChannel2 = "ColChannel2";
            public const string ColChannel3 = "ColChannel3";
            public const string ColChannel4 = "ColChannel4";
            public const string ColChannel5 = "ColChannel5";
            public const string ColChannel6 = "ColChannel6";
            public const string ColChannel7 = "ColChannel7";
            public const string RemoveNode = "RemoveNode";
        }

        #endregion

        #region Constructors

        public InstrValuesGridEntryViewModel()
            : base()
        {

        }


        public InstrValuesGridEntryViewModel(ParameterEntryType gridEntryType)
            : base()
        {

            // With this constructor Choices stays null.
            _entryType = gridEntryType;
        }

        public InstrValuesGridEntryViewModel(ParameterEntryType gridEntryType, ReadOnlyCollection<ChoiceViewModel> choices)
            : base()
        {

            _entryType = gridEntryType;
            _choices = choices;
        }

        #endregion

        #region instance properties

        public ReadOnlyCollection<ChoiceViewModel> Choices
        {
            get { return _choices; }
        }

        private String _paramName;
        public String ParamName
        {
            get { return _paramName; }
            set { SetProperty(ref _paramName, value, PropertyNames.ColParam); }
        }

        private String _channel0;
        public String Channel0
        {
            get { return _channel0; }
            set { SetProperty(ref _channel0, value, PropertyNames.ColChannel0); }
        }

        private String _channel1;
        public String Channel1
        {
            get { return _channel1; }
            set { SetProperty(ref _channel1, value, PropertyNames.ColChannel1); }
        }

        private String _channel2;
        public String Channel2
        {
            get { return _channel2; }
            set { SetProperty(ref _channel2, value, PropertyNames.ColChannel2); }
        }


        private String _channel3;
        public String Channel3
        {
            get { return _channel3; }
            set { SetProperty(ref _channel3, value, PropertyNames.ColChannel3); }
        }

        private String _channel4;
        public String Channel4
        {
            get { return _channel4; }
            set { SetProperty(ref _channel4, value, PropertyNames.ColChannel4); }
        }

        private String _channel5;
        public String Channel5
        {
            get { return _channel5; }
            set { SetProperty(ref _channel5, value, PropertyNames.ColChannel5); }
        }

        private String _channel6;
        public String Channel6
        {
            get { return _channel6; }
            set { SetProperty(ref _channel6, value, PropertyNames.ColChannel6); }
        }

        private String _channel7;
        public String Channel7
        {
            get { return _channel7; }
            set { SetProperty(ref _channel7, value, PropertyNames.ColChannel7); }
        }

        /// <summary>
        /// Plain auto-property, so changing it raises no notification; it supplies the IsChecked
        /// attribute of the exchange buffer.
        /// </summary>
        public Boolean ScanValue
        {
            get;
            set;
        }

        private Boolean _removeNode;
        public Boolean RemoveNode
        {
            get { return _removeNode; }
            set { SetProperty(ref _removeNode, value, PropertyNames.RemoveNode); }
        }


        private ParameterEntryType _entryType;
        public ParameterEntryType EntryType
        {
            get { return _entryType; }
            set { _entryType = value; }
        }

        public String DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        public Boolean RevertRequested
        {
            get { return _revertRequested; }
            set
            {
                // SetProperty runs with the requested value so listeners are notified, and then
                // the field is cleared. The getter therefore reads false once the setter returns.
                SetProperty(ref _revertRequested, value, "RevertRequested");
                _revertRequested = false;
            }
        }

        public String DefaultDisplayValue
        {
            // Returns the same field as DefaultValue, with no formatting applied.
            get { return _defaultValue; }
        }

        public Boolean IsEnum
        {
            get { return _isEnum; }
            set { _isEnum = value; }
        }

        #endregion

        #region methods

        public override string ConvertValueToString()
        {
            return Value;
        }

        /// <summary>
        /// The incoming string is not used and Value is left as it was. The call only marks the row
        /// valid and forwards the scan state to the parent.
        /// </summary>
        public override void ApplyValueFromString(string value)
        {
            Valid = true;

            NotifyParentAboutValidity(true);
        }

        /// <summary>
        /// Does nothing unless Parent is an IOMappingControlViewModel and the buffer is non-empty.
        /// A serialisation failure returns null, so the parent's value and validity stay untouched.
        /// </summary>
        public void NotifyParentAboutValidity(Boolean valid)
        {
            IOMappingControlViewModel parent;


            if (Parent is IOMappingControlViewModel)
            {
                String ioMapping;

                ioMapping = CreateExchangeBuffer();
                

                if (String.IsNullOrEmpty(ioMapping) == false)
                {
                    parent = Parent as IOMappingControlViewModel;
                    parent.ApplyValueFromString(ioMapping);
                    // Validity is set after the value is applied, so it reflects the caller's flag
                    // rather than anything ApplyValueFromString decided.
                    parent.Valid = valid;
                }
            }
        }

        /// <summary>
        /// Produces, for example, &lt;InstrumentScan&gt;&lt;Par Id="tag" IsChecked="1"
        /// UserDefinedLabel="Test" Modified="0"/&gt;&lt;/InstrumentScan&gt; after the writer's
        /// default XML declaration. The outer element is closed on disposal. Any exception is
        /// traced and null is returned.
        /// </summary>
        private String CreateExchangeBuffer()
        {
            String xmlString = null;
            try
            {
                using (StringWriter stringWriter = new StringWriter())
                {

                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                    {
                        // Write parent tag <InstrumentScan>
                        xmlWriter.WriteStartElement("InstrumentScan");

                        // Write parameter data
                        xmlWriter.WriteStartElement("Par");
                        xmlWriter.WriteAttributeString("Id", Tag);
                        xmlWriter.WriteAttributeString("IsChecked", ScanValue ? "1" : "0");
                        xmlWriter.WriteAttributeString("UserDefinedLabel", "Test");

                        xmlWriter.WriteAttributeString("Modified", Modified ? "1" : "0");

                        xmlWriter.WriteEndElement();
                    }

                    // Read after the XmlWriter's using block has flushed its buffered output into
                    // the StringWriter.
                    xmlString = stringWriter.ToString();
                }
                return xmlString;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return null;
            }

        }

        #endregion
    }
}
