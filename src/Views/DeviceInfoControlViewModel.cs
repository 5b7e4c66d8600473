namespace Mx80HARTGatewayGUI.Views
{
    using MmSoftware.DtmManager.DtmUi.ViewModel;

    /// <summary>
    /// View model for the general information page.
    /// </summary>
    public class DeviceInfoControlViewModel : ApplicationViewViewModel
    {
        /// <summary>
        /// Gets or sets whether the rack and slot fields are shown disabled. The view reads it when
        /// it is attached.
        /// </summary>
        public bool IsRackAndSlotInfoDisabled { get; set; }
    }
}
