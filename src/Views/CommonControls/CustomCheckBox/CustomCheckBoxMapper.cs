/*
 * Maps a custom check box between its layout XML entry and its control data, using the layout's
 * ValueXml as the initial value when creating the view model.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox
{
    public class CustomCheckBoxMapper : ViewModelControlMapper<CustomCheckBoxXmlEntity, ControlDataInfo, CustomCheckBoxViewModel>
    {
        public override CustomCheckBoxViewModel CreateViewModel(CustomCheckBoxXmlEntity layoutInfo)
        {
            CustomCheckBoxViewModel viewModel = new CustomCheckBoxViewModel();
            MapLayoutAttributes(viewModel, layoutInfo);

            viewModel.XmlValueAttribute = layoutInfo.ValueXml;

            return viewModel;
        }

        /// <summary>
        /// When control data are mapped, their Value replaces the layout value and their Modified
        /// flag is copied.
        /// </summary>
        public override void MapControlData(ControlDataInfo controlDataInfo, CustomCheckBoxViewModel controlViewModel)
        {
            controlViewModel.XmlValueAttribute = controlDataInfo.Value;
            controlViewModel.Modified = controlDataInfo.Modified;
        }
    }
}
