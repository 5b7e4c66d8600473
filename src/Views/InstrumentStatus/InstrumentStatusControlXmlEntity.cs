/*
 * Declares an empty subclass of FdtControlInfo that adds no members or behavior.
 */
namespace Mx80HARTGatewayGUI.Views.InstrumentStatus
{
    public class InstrumentStatusControlXmlEntity : Mx80HARTGatewayGUI.DtmIntegration.XmlEntities.FdtControlInfo 
    {

        public InstrumentStatusControlXmlEntity()
        {

        }
    }
}
