using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    /// <summary>
    /// Represents a Mapper for a Generic view
    /// </summary>
    internal class GenericApplicationViewMapper : ApplicationViewDataMapper<GenericViewInfo, GenericApplicationViewViewModel>
    {
        public GenericApplicationViewMapper(ViewModelMapper viewModelMapper)
            : base(viewModelMapper)
        {
        }

        /// <summary>
        /// Create a view model for the general informations.
        /// </summary>
        /// <param name="layoutInfo">mapper info.</param>
        /// <returns>The view model.</returns>
        public override GenericApplicationViewViewModel CreateViewModel(GenericViewInfo layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            // Enum.Parse is case-sensitive and throws on a null or unknown LayoutManager name, so
            // the layout XML must use the exact enum member names.
            GenericApplicationViewViewModel viewModel = new GenericApplicationViewViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                AutoSizeLabels = layoutInfo.AutoSizeLabelWidths,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label,
                LayoutManager = (LayoutManager)System.Enum.Parse(typeof(LayoutManager), layoutInfo.LayoutManager),
                VerticalDivider = layoutInfo.VerticalDivider
            };

            // Configure the mandatory aspects of the view.
            this.MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

            // The view model is returned only after its child controls have been mapped.
            return viewModel;
        }
    }
}
