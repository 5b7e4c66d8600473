/*
 * View model for a rack identifier parameter. Value passes through the string conversions
 * unchanged, and CreateXmlBuffer builds an XML exchange fragment from Tag, RackIdAttribute and
 * CraValue. When RackIdAttribute is "CRA", the numeric CraValue is written both raw and as a
 * zero-padded code. For any other rack id, the code is the rack id itself and CraValue is written
 * as 0.
 */
using System;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Globalization;

namespace Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl
{
    public class RackIdControlViewModel : TypedParameterControlViewModel<string>
    {
        /// <summary>
        /// Names used for property-change notifications; only XmlValue is used by code in this
        /// class.
        /// </summary>
        public static class PropertyNames
        {
            public const string Label = "Label";
            public const string RackIdentifier = "RackId";
            public const string CraNumber = "CRA_Number";
            public const string XmlValue = "XmlValue";
        }

        /// <summary>
        /// Written to the XML only when RackIdAttribute is exactly "CRA"; otherwise a literal 0 is
        /// written in its place.
        /// </summary>
        public int CraValue { get; set; }

        public String LabelAttribute { get; set; }
        public String RackIdAttribute { get; set; }
        public String CraNumberAttribute { get; set; }

        private string _xmlValue;
        public String XmlValueAttribute
        {
            get { return _xmlValue; }
            set
            {
                SetProperty(ref _xmlValue, value, PropertyNames.XmlValue);
            }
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
        /// The comparisons are case-sensitive and ordinal, so "cra" takes the non-CRA path. A null
        /// RackIdAttribute makes Equals throw, and like any other failure this traces the message
        /// and returns null.
        /// </summary>
        public String CreateXmlBuffer()
        {
            String sVal;
            try
            {
                using(StringWriter stringWriter = new StringWriter())
                {
                    using(XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                    {
                        xmlWriter.WriteStartElement("RackId");
                        xmlWriter.WriteStartElement("Par");
                        xmlWriter.WriteAttributeString("Id", Tag);
                        xmlWriter.WriteAttributeString("RackValue", RackIdAttribute);

                        if (RackIdAttribute.Equals("CRA"))
                        {
                            // Invariant culture keeps the number's text independent of the user's
                            // locale.
                            xmlWriter.WriteAttributeString("CraValue", CraValue.ToString(CultureInfo.InvariantCulture));
                        }
                        else 
                        {
                            xmlWriter.WriteAttributeString("CraValue", "0");
                        }

                        if (RackIdAttribute.Equals("CRA"))
                        {
                            // Pads to three digits after a C prefix: 7 gives C007, 42 gives C042
                            // and 123 gives C123. A string of four or more characters matches no
                            // branch, and no Val attribute is written.
                            var craDigits = CraValue.ToString(CultureInfo.InvariantCulture);
                            if (craDigits.Length == 1)
                            {
                                xmlWriter.WriteAttributeString("Val", "C00" + CraValue.ToString(CultureInfo.InvariantCulture));
                            }
                            else if (craDigits.Length == 2)
                            {
                                xmlWriter.WriteAttributeString("Val", "C0" + CraValue.ToString(CultureInfo.InvariantCulture));
                            }
                            else if (craDigits.Length == 3)
                            {
                                xmlWriter.WriteAttributeString("Val", "C" + CraValue.ToString(CultureInfo.InvariantCulture));
                            }

                        }
                        else 
                        {
                            // For a non-CRA rack, RackValue and Val carry the same text.
                            xmlWriter.WriteAttributeString("Val", RackIdAttribute);
                        }

                        xmlWriter.WriteEndElement();
                    }

                    // Read after the XmlWriter has been disposed, so its output is flushed and the
                    // outer RackId element is closed.
                    sVal = stringWriter.ToString();
                }
                return sVal;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return null;
            }
        }
    }
}
