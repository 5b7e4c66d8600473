using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.DtmIntegration.Mapping
{
   /// <summary>
   /// Maps control data entity for a text element to a text control view model
   /// </summary>
   internal class TextControlDataMapper : ParameterControlDataMapper<FdtTextControlInfo, ControlDataInfo, TextControlViewModel>
   {
      /// <summary>
      /// Maps the collected data to an existing control view model.
      /// </summary>
      /// <param name="controlDataInfo">The control data.</param>
      /// <param name="viewModel">The control view model.</param>
      public override void MapControlData(ControlDataInfo controlDataInfo, TextControlViewModel viewModel)
      {
         base.MapControlData(controlDataInfo, viewModel);

         // StringLength is replaced only when the collected data specifies it. Otherwise the
         // layout value is kept.
         if (controlDataInfo.StringLengthSpecified)
         {
            viewModel.StringLength = controlDataInfo.StringLength;
         }

         // A null validator keeps the existing one. CreateViewModel, by contrast, assigns its
         // result even when it is null.
         IValidator validator = CreateValidator(controlDataInfo.Validator);
         if (!ReferenceEquals(null, validator))
         {
            viewModel.Validator = validator;
         }
      }

      /// <summary>
      /// Creates the view model.
      /// </summary>
      /// <param name="layoutInfo">The layout information.</param>
      /// <returns></returns>
      public override TextControlViewModel CreateViewModel(FdtTextControlInfo layoutInfo)
      {
         TextControlViewModel viewModel = new TextControlViewModel();
         this.MapLayoutAttributes(viewModel, layoutInfo);
         viewModel.AutoSize = layoutInfo.AutoSize;
         viewModel.StringLength = layoutInfo.StringLength;

         // The size override is optional. Without it, height and width keep the view model
         // defaults.
         if (layoutInfo.OverwriteSize != null)
         {
            viewModel.ControlHeight = layoutInfo.OverwriteSize.ControlHeight;
            viewModel.ControlWidth = layoutInfo.OverwriteSize.ControlWidth;
         }

         // Without an OverwriteLabelLines element, LabelLines keeps its default.
         if (layoutInfo.OverwriteLabelLines != null)
         {
            viewModel.LabelLines = layoutInfo.OverwriteLabelLines.LabelLines;
         }

         viewModel.Validator = CreateValidator(layoutInfo.Validator);

         return viewModel;
      }
   }
}
