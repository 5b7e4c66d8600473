using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl
{
   /// <summary>
   /// Maps RackIdXmlEntity to RackIdControlViewModel.
   /// </summary>
   public class RackIdControlMapper : ViewModelControlMapper<RackIdXmlEntity, ControlDataInfo, RackIdControlViewModel>
   {
      /// <summary>
      /// Creates the parameter control from data in DRX.
      /// </summary>
      /// <param name="layoutInfo">The layout info.</param>
      /// <returns></returns>
      public override RackIdControlViewModel CreateViewModel(RackIdXmlEntity layoutInfo)
      {
         // RackIdXml from the layout gives the initial value. MapControlData later replaces it
         // with the collected value.
         RackIdControlViewModel viewModel = new RackIdControlViewModel();
         this.MapLayoutAttributes(viewModel, layoutInfo);
         viewModel.XmlValueAttribute = layoutInfo.RackIdXml;
         return viewModel;
      }

      /// <summary>
      /// Maps collected data to an existing control the view model.
      /// </summary>
      /// <param name="controlDataInfo">The control data.</param>
      /// <param name="controlViewModel">The control view model.</param>
      public override void MapControlData(ControlDataInfo controlDataInfo, RackIdControlViewModel controlViewModel)
      {
         // !!! Make sure this is called before any other mapping
         controlViewModel.XmlValueAttribute = controlDataInfo.Value;

         // Modified and Enabled come from collected data on every call, overwriting whatever the
         // view model held.
         controlViewModel.Modified = controlDataInfo.Modified;
         controlViewModel.Enabled = controlDataInfo.Enabled;
      }
   }
}
