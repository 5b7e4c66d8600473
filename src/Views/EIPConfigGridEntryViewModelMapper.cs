/*
 * Creates the view model for an EIP configuration grid entry from its layout entity, and later
 * copies the entry's control data into that view model.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
    internal class EIPConfigGridEntryViewModelMapper : ViewModelControlMapper<EIPConfigControlXmlEntity, ControlDataInfo, EIPConfigGridEntryViewModel>
    {
        #region Overrides of ViewModelControlMapper<EIPConfigControlXmlEntity,ControlDataInfo,EIPConfigGridEntryViewModel>

        public override EIPConfigGridEntryViewModel CreateViewModel(EIPConfigControlXmlEntity layoutInfo)
        {
            var vm = new EIPConfigGridEntryViewModel();
            MapLayoutAttributes(vm, layoutInfo);
            return vm;
        }

        /// <summary>
        /// The base mapping runs first. Modified changes only when ModifiedSpecified is set, while
        /// Value is replaced by the data's Value every time this runs.
        /// </summary>
        public override void MapControlData(ControlDataInfo controlDataInfo, EIPConfigGridEntryViewModel controlViewModel)
        {
            base.MapControlData(controlDataInfo, controlViewModel);
            if (controlDataInfo.ModifiedSpecified)
            {
                controlViewModel.Modified = controlDataInfo.Modified;
            }
            controlViewModel.Value = controlDataInfo.Value;
        }

        #endregion
    }
}
