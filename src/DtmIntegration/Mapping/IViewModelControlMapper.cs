/*
 * Two-step contract: CreateViewModel builds a control view model from its layout entry, and
 * MapControlData then fills an existing one with data.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
   internal interface IViewModelControlMapper
   {
      ControlViewModel CreateViewModel(FdtControlInfo fdtControlInfo);

      void MapControlData(ControlDataInfo controlDataInfo, ControlViewModel controlViewModel);
   }
}
