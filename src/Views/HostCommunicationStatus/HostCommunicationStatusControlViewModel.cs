using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.HostCommunicationStatus
{
   /// <summary>
   /// Contains all data necessary to display a host communication control.
   /// </summary>
   public class HostCommunicationStatusControlViewModel : ApplicationViewViewModel
   {
      /// <summary>
      /// These strings are the names raised in change notifications, and listeners compare against
      /// them.
      /// </summary>
      public static class PropertyNames
      {
         public const string MuxStatus = "MultiplexerStatus";
         public const string IdentityValue = "IdentityValue";
         public const string LayoutManager = "LayoutManager";
         public const string VerticalDivider = "VerticalDivider";
      }

      /// <summary>
      /// Gets or sets the host communication value.
      /// </summary>
      public string IdentityValue
      {
         get { return _identityValue; }
         set { SetProperty(ref _identityValue, value, PropertyNames.IdentityValue); }
      }
      private string _identityValue;

      /// <summary>
      /// Gets or sets the layout manager.
      /// </summary>
      /// <value>
      /// The layout manager.
      /// </value>
      public LayoutManager LayoutManager
      {
         get { return _layoutManager; }
         set { SetProperty(ref _layoutManager, value, PropertyNames.LayoutManager); }
      }
      private LayoutManager _layoutManager;

      /// <summary>
      /// Gets or sets a value indicating a vertical divider.
      /// </summary>
      /// <value>
      ///   <c>true</c> to enable vertical divider for this control; otherwise, <c>false</c>.
      /// </value>
      public bool VerticalDivider
      {
         get { return _verticalDivider; }
         set { SetProperty(ref _verticalDivider, value, PropertyNames.VerticalDivider); }
      }
      private bool _verticalDivider;
   }
}
