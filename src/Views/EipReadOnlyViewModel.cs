namespace Mx80HARTGatewayGUI.Views
{
    using MmSoftware.DtmManager.DtmUi.ViewModel;

    /// <summary>
    /// View model for the EtherNet/IP view; its controls are all it holds.
    /// </summary>
    public class EipReadOnlyViewModel : ApplicationViewViewModel
    {
    }
}
