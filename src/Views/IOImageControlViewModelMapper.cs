namespace Mx80HARTGatewayGUI.Views
{
    using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
    using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

    /// <summary>
    /// Mapper for the IO image view
    /// </summary>
    internal class IOImageControlViewModelMapper : ApplicationViewDataMapper<IOImageControlXmlEntity, IOImageControlViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IOImageControlViewModelMapper"/> class.
        /// </summary>
        /// <param name="viewModelMapper">
        /// Mapper type that instantiate this class.
        /// </param>
        public IOImageControlViewModelMapper(ViewModelMapper viewModelMapper)
            : base(viewModelMapper)
        {
        }

        /// <summary>
        /// Uses the base class' MapFdtControls method to create view 
        /// models for all FDT controls in the view layout.
        /// </summary>
        /// <param name="layoutInfo">
        /// Application view layout information.
        /// </param>
        /// <param name="applicationAreaInfo">
        /// Configuration information about the application area to which
        /// this view belongs.
        /// </param>
        /// <returns>
        /// Mapped application view model.
        /// </returns>
        public override IOImageControlViewModel CreateViewModel(IOImageControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            // The view's identity fields are copied from the layout before its controls are
            // mapped.
            var viewModel = new IOImageControlViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // Maps each control in the layout into this view model.
            MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

            return viewModel;
        }
    }
}
