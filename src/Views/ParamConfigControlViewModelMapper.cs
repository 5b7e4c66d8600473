using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Maps the parameter configuration data and keeps the first XML received as the reset
    /// baseline.
    /// </summary>
    public class ParamConfigControlViewModelMapper 
        : ViewModelControlMapper<ParamConfigControlXmlEntity, ControlDataInfo, ParamConfigControlViewModel>
    {
        private string InitialXml { get; set; }
        private bool IsInitialized { get; set; }
        
        public override ParamConfigControlViewModel CreateViewModel(ParamConfigControlXmlEntity layoutInfo)
        {
            // Clears the baseline so the next mapped data becomes the new initial XML.
            IsInitialized = false;
            var vm = new ParamConfigControlViewModel();
            MapLayoutAttributes(vm, layoutInfo);
            return vm;
        }
        
        public override void MapControlData(ControlDataInfo controlDataInfo, ParamConfigControlViewModel controlViewModel)
        {

            // save the controls xml in case of a "reset" to defaults. 
            // Caution! Order of execution of map control data is based on 
            // the order of control fields in the layout comment data file.
            if (!IsInitialized) 
            { 
                // Only the first call stores the baseline; later values never replace it.
                InitialXml = controlDataInfo.Value; 
                IsInitialized = true; 
            }
            
            base.MapControlData(controlDataInfo, controlViewModel);
            if(controlDataInfo.ModifiedSpecified)
                controlViewModel.Modified = controlDataInfo.Modified;

            // on restore force a change of the value, so the restored XML is applied in all situations.
            if (controlDataInfo.Value.Contains("Restore"))
            {
                // Setting a different value first makes the next assignment raise a change even
                // when the restored XML equals the current value.
                controlViewModel.Value = "Junk";
            }

            controlViewModel.Value = controlDataInfo.Value;

            // Set after Value, so the value update is handled before the baseline is refreshed.
            controlViewModel.InitialXml = InitialXml;
            
        }
    }
}
