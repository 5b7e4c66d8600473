/*
 * View model for a checkbox parameter. Its string Value passes through ApplyValueFromString and
 * ConvertValueToString unchanged, while the checked state is kept separately in IsChecked.
 * CreateXmlBuffer serialises the parameter tag and the checked state into a small XML fragment.
 * XmlValueAttribute raises change notification under the name XmlValue.
 */
using System;
using System.IO;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox
{
    public class CustomCheckBoxViewModel : TypedParameterControlViewModel<string>
    {
        private string _xmlValue;
        public Boolean IsChecked { get; set; }

        public static class PropertyNames
        {
            public const string XmlValue = "XmlValue";
        }

        public String XmlValueAttribute
        {
            get { return _xmlValue; }
            set { SetProperty(ref _xmlValue, value, PropertyNames.XmlValue); }
        }


        public override void ApplyValueFromString(string value)
        {
            Value = value;
        }


        public override string ConvertValueToString()
        {
            return Value;
        }

        /// <summary>
        /// Returns, for example, &lt;CustomCheckBox&gt;&lt;Par Id="tag"
        /// Val="1"/&gt;&lt;/CustomCheckBox&gt; after the writer's default XML declaration. The
        /// outer element is closed when the writer is disposed. On any exception the message is
        /// traced and an empty string is returned.
        /// </summary>
        public String CreateXmlBuffer()
        {
            String xmlString = String.Empty;
            try
            {
                using (StringWriter stringWriter = new StringWriter())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                    {
                        xmlWriter.WriteStartElement("CustomCheckBox");
                        xmlWriter.WriteStartElement("Par");
                        xmlWriter.WriteAttributeString("Id", Tag);

                        string sVal = IsChecked ? "1" : "0";
                        xmlWriter.WriteAttributeString("Val", sVal);

                        xmlWriter.WriteEndElement();
                    }

                    // Read only after the XmlWriter's using block has disposed it, which flushes
                    // its buffered output into the StringWriter.
                    xmlString = stringWriter.ToString();
                }
            }
            catch (Exception exc)
            {
                System.Diagnostics.Trace.WriteLine(exc.Message);
            }
            return xmlString;
        }


    }
}
