namespace Mx80HARTGatewayGUI.Views
{
    using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
    using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

    /// <summary>
    /// Mapper for the SNMP configuration view
    /// </summary>
    internal class SNMPConfigControlViewModelMapper : ApplicationViewDataMapper<SNMPConfigControlXmlEntity, SNMPConfigControlViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SNMPConfigControlViewModelMapper"/> class.
        /// </summary>
        /// <param name="viewModelMapper">
        /// Mapper type that instantiate this class.
        /// </param>
        public SNMPConfigControlViewModelMapper(ViewModelMapper viewModelMapper)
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
        public override SNMPConfigControlViewModel CreateViewModel(SNMPConfigControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            // Copies the view identity, help context and label before mapping the child controls,
            // so the controls see a filled-in view.
            var viewModel = new SNMPConfigControlViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // Creates view models for every control in the layout and adds them to this view.
            MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

            return viewModel;
        }
    }
}
