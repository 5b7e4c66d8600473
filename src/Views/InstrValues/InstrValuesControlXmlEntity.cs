namespace Mx80HARTGatewayGUI.Views.InstrValues
{
    /// <summary>
    /// Adds no members of its own; the instrument values control information comes entirely from
    /// FdtControlInfo.
    /// </summary>
    public class InstrValuesControlXmlEntity : Mx80HARTGatewayGUI.DtmIntegration.XmlEntities.FdtControlInfo
    {
    }
}
