using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Maps combo box layout XML to a ComboBoxControlViewModel, including the choices of the layout.
    /// Choices in the control data replace them.
    /// </summary>
    internal class ComboBoxControlDataMapper : ParameterControlDataMapper<FdtComboBoxControlInfo, ControlDataInfo, ComboBoxControlViewModel>
    {
        /// <summary>
        /// Create a view model for given layout information
        /// </summary>
        /// <param name="layoutInfo">Layout Info</param>
        /// <returns>View model</returns>
        public override ComboBoxControlViewModel CreateViewModel(FdtComboBoxControlInfo layoutInfo)
        {
            ComboBoxControlViewModel viewModel = new ComboBoxControlViewModel();
            MapLayoutAttributes(viewModel, layoutInfo);

            if (layoutInfo.OverwriteLabelLines != null)
            {
                viewModel.LabelLines = layoutInfo.OverwriteLabelLines.LabelLines;
            }
            if (layoutInfo.ChoiceCollection != null)
            {
                viewModel.SetChoices(ConvertChoices(layoutInfo.ChoiceCollection));
            }
            return viewModel;
        }
    }
}
