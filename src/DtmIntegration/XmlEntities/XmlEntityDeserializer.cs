using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;


namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    /// <summary>
    /// Provides utilities to deserialize XML entities into strongly typed XML entities.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class XmlEntityDeserializer
    {
        /// <summary>
        /// Serializers are created lazily and cached, because building an XmlSerializer is costly.
        /// The null check is not synchronized, so concurrent first calls may each build one.
        /// </summary>
        private static XmlSerializer _dtmInfoSerializer;
        private static XmlSerializer _uiLayoutDescriptionSerializer;
        private static XmlSerializer _viewDataSerializer;

        /// <summary>
        /// Reads a DTM status info
        /// </summary>
        /// <param name="xml">The Xml to be converted to a strongly typed entity</param>
        /// <returns>A strongly typed Xml entity</returns>
        public DtmInfo ReadDtmStatusInfo(string xml)
        {
            if (_dtmInfoSerializer == null)
            {
                _dtmInfoSerializer = new XmlSerializer(typeof(DtmInfo));
            }

            // A null xml makes StringReader throw ArgumentNullException. Malformed XML makes
            // Deserialize throw InvalidOperationException.
            using (StringReader stringreader = new StringReader(xml))
            using (XmlTextReader reader = new XmlTextReader(stringreader))
            {
                // With no resolver, external entities and DTDs are not fetched during parsing.
                reader.XmlResolver = null;
                // The "as" cast yields null rather than throwing if the root does not map to
                // DtmInfo.
                DtmInfo entity = _dtmInfoSerializer.Deserialize(reader) as DtmInfo;

                return entity;
            }
        }

        /// <summary>
        /// Reads a layout description
        /// </summary>
        /// <param name="xml">The Xml to be converted to a strongly typed entity</param>
        /// <returns>A strongly typed Xml entity</returns>
        public UiLayoutDescriptionInfo ReadUiLayoutDescriptionInfo(string xml)
        {
            if (_uiLayoutDescriptionSerializer == null)
            {
                _uiLayoutDescriptionSerializer = new XmlSerializer(typeof(UiLayoutDescriptionInfo));
            }

            using (StringReader stringreader = new StringReader(xml))
            using (XmlTextReader reader = new XmlTextReader(stringreader))
            {
                // External resources are not resolved, as in the other readers.
                reader.XmlResolver = null;
                UiLayoutDescriptionInfo entity = _uiLayoutDescriptionSerializer.Deserialize(reader) as UiLayoutDescriptionInfo;

                return entity;
            }
        }

        /// <summary>
        /// Reads a view data info
        /// </summary>
        /// <param name="xml">The Xml to be converted to a strongly typed entity</param>
        /// <returns>A strongly typed Xml entity</returns>
        public ViewDataInfo ReadViewDataInfo(string xml)
        {
            if (_viewDataSerializer == null)
            {
                _viewDataSerializer = new XmlSerializer(typeof(ViewDataInfo));
            }

            using (StringReader stringreader = new StringReader(xml))
            using (XmlTextReader reader = new XmlTextReader(stringreader))
            {
                // External resources are not resolved, as in the other readers.
                reader.XmlResolver = null;
                ViewDataInfo entity = _viewDataSerializer.Deserialize(reader) as ViewDataInfo;

                return entity;
            }
        }
    }
}
