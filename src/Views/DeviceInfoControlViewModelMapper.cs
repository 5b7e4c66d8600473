/*
 * Creates the device info view model for an application view. The view id, help context id and
 * label are copied from the layout entry, then MapFdtControls adds the contained FDT controls.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    class DeviceInfoControlViewModelMapper : ApplicationViewDataMapper<DeviceInfoControlXmlEntity, DeviceInfoControlViewModel>
    {
        public DeviceInfoControlViewModelMapper(ViewModelMapper viewModelMapper) : base(viewModelMapper)
        {
        }
        public override DeviceInfoControlViewModel CreateViewModel(DeviceInfoControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            DeviceInfoControlViewModel deviceInfoControlViewModel = new DeviceInfoControlViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // MapFdtControls fills this same view model instance, with the area info passed
            // through unchanged, before it is returned.
            MapFdtControls(deviceInfoControlViewModel, layoutInfo, applicationAreaInfo);            
            return deviceInfoControlViewModel;
        }
    }       
}
