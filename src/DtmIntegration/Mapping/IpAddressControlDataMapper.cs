/*
 * Builds an IP address control view model from a parsed layout entry. Only the shared layout
 * attributes are copied, through the base MapLayoutAttributes.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    internal class IpAddressControlDataMapper : ParameterControlDataMapper<FdtIpAddressControlInfo, ControlDataInfo,IpAddressControlViewModel>
    {
        #region IViewModelMapper<FdtIpAddressControlInfo> Members

        public override IpAddressControlViewModel CreateViewModel(FdtIpAddressControlInfo layoutInfo)
        {
            IpAddressControlViewModel viewModel = new IpAddressControlViewModel();
            // Copies the generic layout fields from the entry; no IP-specific fields are set here.
            MapLayoutAttributes(viewModel, layoutInfo);
            return viewModel;
        }
        #endregion
    }
}
