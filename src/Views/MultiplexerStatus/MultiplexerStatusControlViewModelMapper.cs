/*
 * Builds the multiplexer status view model from its layout entity. The view id, help context and
 * label are copied first, and then the base class maps the view's FDT controls using the
 * application area info.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.MultiplexerStatus
{
    internal class MultiplexerStatusControlViewModelMapper : ApplicationViewDataMapper<MultiplexerStatusControlXmlEntity, MultiplexerStatusControlViewModel>
    {
        #region Constructors
        /// <summary>
        /// The ViewModelMapper is only handed on to the base class.
        /// </summary>
        public MultiplexerStatusControlViewModelMapper(ViewModelMapper viewModelMapper)
            : base(viewModelMapper)
        {
        }
        #endregion

        #region Overrides of IViewDataMapper<MultiplexerStatusControlXmlEntity>
        
        public override MultiplexerStatusControlViewModel CreateViewModel(MultiplexerStatusControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            var viewModel = new MultiplexerStatusControlViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // Controls are mapped into the already labelled view model before it is returned.
            MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);
            return viewModel;
        }
        
        #endregion
    }
}
