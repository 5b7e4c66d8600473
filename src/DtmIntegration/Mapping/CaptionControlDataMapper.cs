/*
 * Builds a caption control view model from its layout entry. It maps the common layout attributes
 * first, then lets an optional size override replace height and width.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    internal class CaptionControlDataMapper : ViewModelControlMapper<FdtCaptionControlInfo, ControlDataInfo, CaptionControlViewModel>
    {
        /// <summary>
        /// Create a view model for given Layout information.
        /// </summary>
        public override CaptionControlViewModel CreateViewModel(FdtCaptionControlInfo fdtCaptionControlInfo)
        {
            CaptionControlViewModel viewModel = new CaptionControlViewModel();

            MapLayoutAttributes(viewModel, fdtCaptionControlInfo);
            // Without OverwriteSize the dimensions stay as MapLayoutAttributes left them; with it,
            // height and width are both replaced.
            if (fdtCaptionControlInfo.OverwriteSize != null)
            {
                viewModel.ControlHeight = fdtCaptionControlInfo.OverwriteSize.ControlHeight;
                viewModel.ControlWidth = fdtCaptionControlInfo.OverwriteSize.ControlWidth;
            }

            return viewModel;
        }
    }
}
