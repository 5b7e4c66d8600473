namespace Mx80HARTGatewayGUI.Views
{
    using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
    using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

    /// <summary>
    /// Mapper for the SecurityView
    /// </summary>
    internal class SecurityViewModelMapper : ApplicationViewDataMapper<SecurityViewXmlEntity, SecurityViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityViewModelMapper"/> class.
        /// </summary>
        /// <param name="viewModelMapper">
        /// Mapper type that instantiate this class.
        /// </param>
        public SecurityViewModelMapper(ViewModelMapper viewModelMapper)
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
        public override SecurityViewModel CreateViewModel(SecurityViewXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            // The identity, help context and label are set before the controls are mapped into the
            // view.
            var viewModel = new SecurityViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // Fills the view with view models for all controls found in the layout.
            MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

            return viewModel;
        }
    }
}
