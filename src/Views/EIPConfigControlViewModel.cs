namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A data model for the EtherNet/IP connection configuration grid.
    /// </summary>
    public class EIPConfigControlViewModel : GridControlViewModel<EIPConfigGridEntryViewModel>
    {
    }
}
