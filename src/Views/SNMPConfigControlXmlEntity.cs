/*
 * Derives from GenericViewInfo, adding only an empty public parameterless constructor.
 */
namespace Mx80HARTGatewayGUI.Views
{
    public class SNMPConfigControlXmlEntity : DtmIntegration.XmlEntities.GenericViewInfo
    {
        #region Construction
        public SNMPConfigControlXmlEntity()
        {
        }
        #endregion
    }
}
