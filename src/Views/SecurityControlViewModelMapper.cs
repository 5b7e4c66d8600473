/*
 * Maps the security control: CreateViewModel builds a SecurityControlViewModel with its layout
 * attributes, and MapControlData copies data values onto it. The first value mapped is kept as
 * InitialXml and given to each later view model.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;


namespace Mx80HARTGatewayGUI.Views
{
   public class SecurityControlViewModelMapper : ViewModelControlMapper<SecurityControlXmlEntity, ControlDataInfo, SecurityControlViewModel>
   {
      public string InitialXml
      {
         get;
         set;
      }

      public bool IsInitialized
      {
         get; set;
      }

      public override SecurityControlViewModel CreateViewModel(SecurityControlXmlEntity layoutInfo)
      {
         SecurityControlViewModel viewModel = new SecurityControlViewModel();
         MapLayoutAttributes(viewModel, layoutInfo);
         return viewModel;
      }

      public override void MapControlData(ControlDataInfo controlDataInfo, SecurityControlViewModel controlViewModel)
      {
         // The flag lives on the mapper, so mapping values "A" then "B" leaves InitialXml at "A"
         // while Value becomes "B".
         if(!IsInitialized)
         {
            InitialXml = controlDataInfo.Value;
            IsInitialized = true;
         }
         base.MapControlData(controlDataInfo, controlViewModel);
         // Modified keeps its prior value when it is not specified.
         if (controlDataInfo.ModifiedSpecified) { controlViewModel.Modified = controlDataInfo.Modified; }
         controlViewModel.Value = controlDataInfo.Value;
         controlViewModel.InitialXml = InitialXml;
      }
   }
}
