/*
 * Maps a Mux status layout entry to its view model and seeds XmlValueAttribute with the entry's
 * MuxStatusXml text. Later, incoming control data replaces that text with the data's Value.
 */
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl
{
    #region IViewModelMapper<MuxStatusXmlEntity> Members

    public class MuxStatusControlMapper : ViewModelControlMapper<MuxStatusXmlEntity, ControlDataInfo,
                                                      MuxStatusControlViewModel>
    {
        public override MuxStatusControlViewModel CreateViewModel(MuxStatusXmlEntity layoutInfo)
        {
            MuxStatusControlViewModel viewModel = new MuxStatusControlViewModel();
            MapLayoutAttributes(viewModel, layoutInfo);

            // The initial XML text comes from the layout entry, before any control data arrives.
            viewModel.XmlValueAttribute = layoutInfo.MuxStatusXml;
            return viewModel;
        }
        #endregion

        #region ControlDataMapper<MuxStatusXmlEntity,MuxStatusControlViewModel> Members

        public override void MapControlData(ControlDataInfo controlDataInfo, MuxStatusControlViewModel controlViewModel)
        {
            // The base MapControlData is not called, so the XML text is the only thing updated
            // from the data.
            controlViewModel.XmlValueAttribute = controlDataInfo.Value;
        }
        #endregion
    }
}
