namespace Mx80HARTGatewayGUI.Views
{
    using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
    using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

    /// <summary>
    /// Mapper for the EIP read-only view
    /// </summary>
    internal class EipReadOnlyViewModelMapper : ApplicationViewDataMapper<EipReadOnlyViewXmlEntity, EipReadOnlyViewModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EipReadOnlyViewModelMapper"/> class.
        /// </summary>
        /// <param name="viewModelMapper">
        /// Mapper type that instantiate this class.
        /// </param>
        public EipReadOnlyViewModelMapper(ViewModelMapper viewModelMapper)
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
        public override EipReadOnlyViewModel CreateViewModel(EipReadOnlyViewXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
        {
            // Identity, help context and label come from the layout before the child controls are
            // built.
            var viewModel = new EipReadOnlyViewModel
            {
                ApplicationViewId = layoutInfo.ViewId,
                HelpContextId = layoutInfo.HelpContextId,
                Label = layoutInfo.Label
            };

            // Builds the view models of all layout controls into this view.
            MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

            return viewModel;
        }
    }
}
