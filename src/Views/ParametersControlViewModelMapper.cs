/*
 * Builds the parameters application view from its layout entry. A new ParametersControlViewModel
 * takes the entry's view id, help context id and label. It is then passed, with the layout and the
 * application area info, to the base mapper's MapFdtControls. The constructor only hands the
 * ViewModelMapper to the base.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
   internal class ParametersControlViewModelMapper : ApplicationViewDataMapper<ParametersControlXmlEntity, ParametersControlViewModel>
   {
      public ParametersControlViewModelMapper(ViewModelMapper viewModelMapper)
         : base(viewModelMapper)
      {
      }

      public override ParametersControlViewModel CreateViewModel(ParametersControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
      {
         ParametersControlViewModel viewModel = new ParametersControlViewModel
            {
               ApplicationViewId = layoutInfo.ViewId,
               HelpContextId = layoutInfo.HelpContextId,
               Label = layoutInfo.Label
            };

         MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

         return viewModel;
      }
   }
}
