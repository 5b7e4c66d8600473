using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Serializable structure that holds selected user preferences
    /// </summary>
    public class ParametersControlXmlEntity : GenericViewInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersControlXmlEntity"/> class.
        /// </summary>
        public ParametersControlXmlEntity()
        {
        }
    }
}
