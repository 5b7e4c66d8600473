namespace Mx80HARTGatewayGUI.Views
{
    using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
    using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

    /// <summary>
    /// An empty layout entity, so the EIP control can be looked up by its own layout type.
    /// </summary>
    public class EIPConfigControlXmlEntity : FdtControlInfo
    {
        public EIPConfigControlXmlEntity() { }
    }

    /// <summary>
    /// Maps the EIP configuration control layout and data information
    /// into its view model.
    /// </summary>
    public class EIPConfigControlViewModelMapper : ViewModelControlMapper<EIPConfigControlXmlEntity, ControlDataInfo, EIPConfigControlViewModel>
    {
        /// <summary>
        /// Gets or sets the first control data value mapped by this instance.
        /// </summary>
        public string InitialXml{ get; set;}
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Creates the view model of the control.
        /// </summary>
        /// <param name="layoutInfo">XML entity representing FDT control layout information</param>
        /// <returns>ControlViewModel object.</returns>
        public override EIPConfigControlViewModel CreateViewModel(EIPConfigControlXmlEntity layoutInfo)
        {
            var parameterViewModel = new EIPConfigControlViewModel();

            MapLayoutAttributes(parameterViewModel, layoutInfo);

            return parameterViewModel;
        }


        /// <summary>
        /// Maps XML FDT control entity into control view model.
        /// </summary>
        /// <param name="controlDataInfo">
        /// XML source entity from which data will be mapped
        /// into instance of TView object.
        /// </param>
        /// <param name="controlViewModel">
        /// Destination view model object into which control data
        /// will be mapped.
        /// </param>
        public override void MapControlData(ControlDataInfo controlDataInfo, EIPConfigControlViewModel controlViewModel)
        {
            // Only the first data mapping is kept as InitialXml; later mappings do not replace it.
            if (!IsInitialized)
            {
                InitialXml = controlDataInfo.Value;
                IsInitialized = true;
            }

            base.MapControlData(controlDataInfo, controlViewModel);

            // Modified is copied only when the source says it was given, so an absent attribute
            // keeps the view model's own flag.
            if (controlDataInfo.ModifiedSpecified)
            {
                controlViewModel.Modified = controlDataInfo.Modified;
            }

            controlViewModel.Value = controlDataInfo.Value;
            // The view model gets the mapper's first value only once, so a value it already holds
            // is kept.
            if (string.IsNullOrEmpty(controlViewModel.InitialXml))
            {
                controlViewModel.InitialXml = InitialXml;
            }
        }
    }
}
