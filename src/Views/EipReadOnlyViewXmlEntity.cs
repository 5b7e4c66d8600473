/*
 * Adds no members to GenericViewInfo; it only gives the read-only view layout its own type.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    public class EipReadOnlyViewXmlEntity : GenericViewInfo
    {
        #region Constructors

        public EipReadOnlyViewXmlEntity()
            : base()
        { }

        #endregion Constructors
    }
}
