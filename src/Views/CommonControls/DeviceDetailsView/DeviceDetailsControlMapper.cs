/*
 * Maps device details layout and data to its view model. CreateViewModel copies the common layout
 * attributes and the raw DeviceInfoXml into CustomAttribute.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView
{
    /// <summary>
    /// Maps the device details layout information and data to its view model.
    /// </summary>
    public class DeviceDetailsControlMapper : ViewModelControlMapper<DeviceDetailsXmlEntity, ControlDataInfo, DeviceDetailsControlViewModel>
    {
        public override DeviceDetailsControlViewModel CreateViewModel(DeviceDetailsXmlEntity layoutInfo)
        {
            DeviceDetailsControlViewModel viewModel = new DeviceDetailsControlViewModel();

            MapLayoutAttributes(viewModel, layoutInfo);

            viewModel.CustomAttribute = layoutInfo.DeviceInfoXml;

            return viewModel;
        }

        /// <summary>
        /// Overrides without calling the base mapping. Only the data entry's Value is taken, and it
        /// becomes DeviceInfo.
        /// </summary>
        public override void MapControlData(ControlDataInfo controlDataInfo, DeviceDetailsControlViewModel controlViewModel)
        {
            controlViewModel.DeviceInfo = controlDataInfo.Value;
        }
    }
}
