using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
   /// <summary>
   /// Builds an address table view model from its XML layout entity.
   /// </summary>
   internal class AddressTableViewModelMapper : ApplicationViewDataMapper<AddressTableViewXmlEntity, AddressTableViewModel>
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="AddressTableViewModelMapper"/> class.
      /// </summary>
      /// <param name="viewModelMapper">The view model mapper.</param>
      public AddressTableViewModelMapper(ViewModelMapper viewModelMapper) : base(viewModelMapper)
      {
      }

      /// <summary>
      /// Creates the view model.
      /// </summary>
      /// <param name="layoutInfo">The layout information.</param>
      /// <param name="applicationAreaInfo">The application area information.</param>
      /// <returns></returns>
      public override AddressTableViewModel CreateViewModel(AddressTableViewXmlEntity layoutInfo, ApplicationAreaInfo applicationAreaInfo)
      {
         AddressTableViewModel viewModel = new AddressTableViewModel();
         viewModel.ApplicationViewId = layoutInfo.ViewId;
         viewModel.HelpContextId = layoutInfo.HelpContextId;
         viewModel.Label = layoutInfo.Label;

         // Child controls such as the table and the reset button get their view models here.
         // AddressTableView later matches them by tag.
         MapFdtControls(viewModel, layoutInfo, applicationAreaInfo);

         return viewModel;
      }
   }
}
