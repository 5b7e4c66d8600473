using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
   /// <summary>
   /// Maps control data entity for an image element to a image control view model
   /// </summary>
   internal class ImageControlDataMapper : ViewModelControlMapper<FdtImageControlInfo, ControlDataInfo, ImageControlViewModel>
   {
      /// <summary>
      /// Maps the collected data to an existing control view model.
      /// </summary>
      /// <param name="controlDataInfo">The control data.</param>
      /// <param name="viewModel">The control view model.</param>
      public override void MapControlData(ControlDataInfo controlDataInfo, ImageControlViewModel viewModel)
      {
         base.MapControlData(controlDataInfo, viewModel);

         // Each field is overwritten only when specified or non-null, so collected data cannot
         // clear a value set from the layout.
         if (controlDataInfo.HeightSpecified)
         {
            viewModel.Height = controlDataInfo.Height;
         }

         if (!ReferenceEquals(null, controlDataInfo.ImagePath))
         {
            viewModel.ImagePath = controlDataInfo.ImagePath;
         }

         if (!ReferenceEquals(null, controlDataInfo.ResourceId))
         {
            viewModel.ResourceId = controlDataInfo.ResourceId;
         }

         if (controlDataInfo.WidthSpecified)
         {
            viewModel.Width = controlDataInfo.Width;
         }
      }

      /// <summary>
      /// Creates the view model.
      /// </summary>
      /// <param name="fdtImageControlInfo">The FDT image control information.</param>
      /// <returns></returns>
      public override ImageControlViewModel CreateViewModel(FdtImageControlInfo fdtImageControlInfo)
      {
         // Every layout value is copied without checks, including null paths and resource ids.
         ImageControlViewModel viewModel = new ImageControlViewModel();
         MapLayoutAttributes(viewModel, fdtImageControlInfo);
         viewModel.ActionId = fdtImageControlInfo.ActionId;
         viewModel.Height = fdtImageControlInfo.Height;
         viewModel.ImagePath = fdtImageControlInfo.ImagePath;
         viewModel.ResourceId = fdtImageControlInfo.ResourceId;
         viewModel.Width = fdtImageControlInfo.Width;
         return viewModel;
      }
   }
}
