using System;
using System.IO;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl
{
    /// <summary>
    /// Encapsulates the UI representation of the Current view. 
    /// A model that contains the string that is specified for Value.
    /// </summary>
    public class MuxStatusControlViewModel : TypedParameterControlViewModel<string>, IActionControl
    {
        #region Inner Types

        /// <summary>
        /// Defines identifiers for properties that are used for change notification.
        /// </summary>
        public static class PropertyNames
        {
            public const string MuxStatusIdentifier = "MuxStatus";
            public const string XmlValue = "XmlValue";
        }

        #endregion

        #region Attributes

        private string _xmlValue;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public string XmlValueAttribute
        {
            get { return _xmlValue; }
            // Change notification uses the name "XmlValue", not the property name.
            set { SetProperty(ref _xmlValue, value, PropertyNames.XmlValue); }
        }
        

        /// <summary>
        /// Plain property with no change notification; listeners are not told when it changes.
        /// </summary>
        public string MuxStatusAttribute
        {
            get; set;
        }

        #endregion

        #region Implementation of IValueControl

        /// <summary>
        /// Converts the string representation of the control value to its type representation.
        /// </summary>
        /// <param name="value">The string representation of the control value.</param>
        public override void ApplyValueFromString(string value)
        {
            // The string is used unchanged as the typed value.
            Value = value;
        }
        
        /// <summary>
        /// Converts the value to its string representation.
        /// </summary>
        /// <returns>Value as a string.</returns>
        public override string ConvertValueToString()
        {
            return Value;
        }

        #endregion
        #region Auto generated method stub by BL.
        /// <summary>
        /// Creates a writer and writes nothing into it before returning the text.
        /// </summary>
        public string CreateXmlBuffer()
        {
            try
            {
                using (var stringWriter = new StringWriter())
                {
                    using (XmlWriter writer = XmlWriter.Create(stringWriter))
                    {
                    }
                    // The writer is disposed before reading, so everything it wrote is flushed
                    // into the string.
                    return stringWriter.ToString();
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            // Null is returned only when an exception was traced.
            return null;
        }
        
        #endregion

        #region Implementation of IActionControl
        public event EventHandler<ActionControlClickedEventArgs> Clicked;
        public void HandleClick()
        {
            // Does nothing when no handler is attached.
            if (Clicked != null)
            {
                // Every click raises the same action tag with value 1.
                Clicked(this, new ActionControlClickedEventArgs("TAG_ResetStatusCounter", 1));
            }
        }
        #endregion
        


    }
}
