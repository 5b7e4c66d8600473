/*
 * Builds a static text control view model from a parsed FDT static text control description.
 * Layout attributes are mapped first, then the optional overwrite elements replace the size and
 * label line count only when the description contains them.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
    class StaticTextControlDataMapper : ViewModelControlMapper<FdtStaticTextControlInfo, ControlDataInfo, StaticTextControlViewModel>
    {
        public override StaticTextControlViewModel CreateViewModel(FdtStaticTextControlInfo fdtStaticTextControlInfo)
        {
            // Create a StaticTextControlViewModel
            var staticTextControlViewModel = new StaticTextControlViewModel();
            MapLayoutAttributes(staticTextControlViewModel, fdtStaticTextControlInfo);
            // OverwriteSize is optional; when it is null, ControlHeight and ControlWidth keep
            // whatever values the view model already holds. When present, height and width are
            // always set together from the same element.
            if (fdtStaticTextControlInfo.OverwriteSize != null)
            {
                staticTextControlViewModel.ControlHeight = fdtStaticTextControlInfo.OverwriteSize.ControlHeight;
                staticTextControlViewModel.ControlWidth = fdtStaticTextControlInfo.OverwriteSize.ControlWidth;
            }
            if (fdtStaticTextControlInfo.OverwriteLabelLines != null)
            {
                staticTextControlViewModel.LabelLines = fdtStaticTextControlInfo.OverwriteLabelLines.LabelLines;
            }

            return staticTextControlViewModel;
        }
    }
}
