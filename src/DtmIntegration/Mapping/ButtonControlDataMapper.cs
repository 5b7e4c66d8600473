using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Maps button layout XML to a ButtonControlViewModel; its label and enabled state come from the
    /// layout and the control data.
    /// </summary>
    internal class ButtonControlDataMapper : ViewModelControlMapper<FdtButtonControlInfo, ControlDataInfo, ButtonControlViewModel>
    {
        /// <summary>
        /// Create a view model for given layout information
        /// </summary>
        /// <param name="layoutInfo">Layout Info</param>
        /// <returns>View model</returns>
        public override ButtonControlViewModel CreateViewModel(FdtButtonControlInfo layoutInfo)
        {
            ButtonControlViewModel viewModel = new ButtonControlViewModel();
            MapLayoutAttributes(viewModel, layoutInfo);
            return viewModel;
        }
    }
}
