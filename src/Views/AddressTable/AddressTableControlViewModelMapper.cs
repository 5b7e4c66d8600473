/*
 * Maps an address table control in two steps: CreateViewModel builds the view model from the
 * layout entity's attributes, and MapControlData later fills that view model with the control's
 * data, including its Modified flag and the address table string.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.AddressTable
{
    
    public class AddressTableControlViewModelMapper : ViewModelControlMapper<AddressTableControlXmlEntity, ControlDataInfo, AddressTableControlViewModel>
    {
        #region Overrides of ViewModelControlMapper<AddressTableControlXmlEntity,ControlDataInfo,AddressTableControlViewModel>

        public override AddressTableControlViewModel CreateViewModel(AddressTableControlXmlEntity layoutInfo)
        {
            var vm = new AddressTableControlViewModel();
            // Layout attributes are applied by the base helper, as in the other control mappers.
            MapLayoutAttributes(vm, layoutInfo);
            return vm;
        }

        public override void MapControlData(ControlDataInfo controlDataInfo, AddressTableControlViewModel controlViewModel)
        {
            base.MapControlData(controlDataInfo, controlViewModel);
            // Modified is overwritten only when the data says it was supplied; otherwise the view
            // model keeps its previous flag.
            if (controlDataInfo.ModifiedSpecified)
                controlViewModel.Modified = controlDataInfo.Modified;

            controlViewModel.Value = controlDataInfo.Value;
            // The same string feeds both Value and AddressTable, so the two properties hold the
            // same text after mapping.
            controlViewModel.AddressTable = controlDataInfo.Value;
        }

        #endregion
    }
}
