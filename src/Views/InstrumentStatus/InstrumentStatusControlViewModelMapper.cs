using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.InstrumentStatus
{
    // Generates view-model objects from XSD objects
    internal class InstrumentStatusControlViewModelMapper : DtmIntegration.Mapping.ViewModelControlMapper<InstrumentStatusControlXmlEntity, DtmIntegration.XmlEntities.ControlDataInfo, InstrumentStatusControlViewModel>
    {
        public string InitialXml {get; set;}
        public bool IsInitialized { get; set; }

        public override InstrumentStatusControlViewModel CreateViewModel(InstrumentStatusControlXmlEntity layoutInfo)
        {
            // Generate a viewModel object to be used by the control
            InstrumentStatusControlViewModel viewModel = new InstrumentStatusControlViewModel();
            MapLayoutAttributes(viewModel, layoutInfo);          
            return viewModel;
        }

        public override void MapControlData(DtmIntegration.XmlEntities.ControlDataInfo controlDataInfo, InstrumentStatusControlViewModel controlViewModel)
        {
            //This is to keep the initial xml for comparison purpose for resetting the existing device config//
            if (IsInitialized == false)
            {       
               // Captured only on the first call. Later data never overwrites it, so it stays the
               // device's first received state.
               InitialXml = controlDataInfo.Value;
               IsInitialized = true;
            }
            
            base.MapControlData(controlDataInfo, controlViewModel);

            // Modified is copied only when the data marks it as specified. Otherwise the view
            // model keeps its current flag.
            if (controlDataInfo.ModifiedSpecified)
                controlViewModel.Modified = controlDataInfo.Modified;
            
            controlViewModel.Value = controlDataInfo.Value;
            // This is always the first captured value, not the current one.
            controlViewModel.InitialXml = InitialXml;
        }       
    }
}
