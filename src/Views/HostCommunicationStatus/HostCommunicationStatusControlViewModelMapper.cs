using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.HostCommunicationStatus
{
   /// <summary>
   /// Builds a host communication view model from its XML layout entity.
   /// </summary>
   internal class HostCommunicationStatusControlViewModelMapper : ApplicationViewDataMapper<HostCommunicationStatusControlXmlEntity, HostCommunicationStatusControlViewModel>
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="HostCommunicationStatusControlViewModelMapper"/> class.
      /// </summary>
      /// <param name="viewModelMapper">The view model mapper.</param>
      public HostCommunicationStatusControlViewModelMapper(ViewModelMapper viewModelMapper) : base(viewModelMapper)
      {
      }

      /// <summary>
      /// Creates the view model.
      /// </summary>
      /// <param name="layoutInfo">The layout information.</param>
      /// <param name="applicationAreaInfo">The application area information.</param>
      /// <returns></returns>
      public override HostCommunicationStatusControlViewModel CreateViewModel(HostCommunicationStatusControlXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
      {
         // Only ViewId, HelpContextId and Label are copied from the layout. LayoutManager and
         // VerticalDivider keep their defaults, null and false.
         HostCommunicationStatusControlViewModel viewModel = new HostCommunicationStatusControlViewModel();
         viewModel.ApplicationViewId = layoutInfo.ViewId;
         viewModel.HelpContextId = layoutInfo.HelpContextId;
         viewModel.Label = layoutInfo.Label;

         // Child controls are mapped by the base class helper after the view properties are set.
         MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

         return viewModel;
      }
   }
}
