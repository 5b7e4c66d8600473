/*
 * Builds an InstrumentStatusViewModel from its XML layout entity by copying the view id, help
 * context id and label. It then passes the new model, the layout and the area info to the
 * inherited MapFdtControls.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    internal class InstrumentStatusViewModelMapper : ApplicationViewDataMapper<InstrumentStatusViewXmlEntity, InstrumentStatusViewModel>
    {
        public InstrumentStatusViewModelMapper(ViewModelMapper viewModelMapper)
            : base(viewModelMapper)
        {
        }

        public override InstrumentStatusViewModel CreateViewModel(InstrumentStatusViewXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            var viewModel = new InstrumentStatusViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label,
            };

            // This runs after the id, help id and label are set, so the model already carries them
            // when MapFdtControls receives it.
            MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

            return viewModel;
        }
    }
}
