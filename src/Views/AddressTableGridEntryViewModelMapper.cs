/*
 * Turns an address table layout entry into an AddressTableEntryViewModel and later copies live
 * control data into it. CreateViewModel builds the model and maps the shared layout attributes.
 * MapControlData runs the base mapping first and then sets Modified and Value from the
 * ControlDataInfo.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using Mx80HARTGatewayGUI.Views.AddressTable;
using Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views
{
    #region IViewModelMapper<AddressTableControlXmlEntity> Members

    internal class AddressTableGridEntryViewModelMapper : ViewModelControlMapper<AddressTableControlXmlEntity, ControlDataInfo,
                                                   AddressTableEntryViewModel>
    {
        public override AddressTableEntryViewModel CreateViewModel(AddressTableControlXmlEntity layoutInfo)
        {
            AddressTableEntryViewModel viewModel = new AddressTableEntryViewModel();
            MapLayoutAttributes(viewModel, layoutInfo);
            return viewModel;
        }
        #endregion

        #region ControlDataMapper<AddressTableControlXmlEntity,AddressTableEntryViewModel> Members

        public override void MapControlData(ControlDataInfo controlDataInfo, AddressTableEntryViewModel controlViewModel)
        {
            base.MapControlData(controlDataInfo, controlViewModel);
            // Modified is copied only when the data marks it as present, so an absent flag keeps
            // the model's current state.
            if (controlDataInfo.ModifiedSpecified)
            {
                controlViewModel.Modified = controlDataInfo.Modified;
            }
            // Value is overwritten on every call, whatever the data carries.
            controlViewModel.Value = controlDataInfo.Value;
        }
        #endregion
    }


}
