/*
 * Builds and refreshes view models for parameter configuration grid entries: layout XML creates
 * the model, then control data updates it.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;


namespace Mx80HARTGatewayGUI.Views
{
    using DtmIntegration.Mapping;

    internal class ParamConfigGridEntryViewModelMapper : ViewModelControlMapper<ParamConfigControlXmlEntity, ControlDataInfo, ParamConfigGridEntryViewModel>
    {
        public override ParamConfigGridEntryViewModel CreateViewModel(ParamConfigControlXmlEntity layoutInfo)
        {
            ParamConfigGridEntryViewModel model = new ParamConfigGridEntryViewModel();
            this.MapLayoutAttributes(model, layoutInfo);
            return model;
        }

        public override void MapControlData(ControlDataInfo controlDataInfo, ParamConfigGridEntryViewModel controlViewModel)
        {
            base.MapControlData(controlDataInfo, controlViewModel);
            // Modified is copied only when the XML carried the attribute, so a missing attribute
            // keeps the model's current flag instead of resetting it to false.
            if (controlDataInfo.ModifiedSpecified)
            {
                controlViewModel.Modified = controlDataInfo.Modified;
            }
            controlViewModel.Value = controlDataInfo.Value;
        }
    }
}
