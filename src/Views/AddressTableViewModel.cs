namespace Mx80HARTGatewayGUI.Views
{
    using System;
    using System.Linq;
    using MmSoftware.DtmManager.DtmUi.ViewModel;

   /// <summary>
   /// This is the View Model of the address table view.
   /// It descends from ApplicationViewViewModel, and adds a few new properties.
   /// </summary>
   public class AddressTableViewModel : ApplicationViewViewModel
   {
      #region Fields *********************************************************
      private string identityValue;
      private LayoutManager _layoutManager;
      private bool _verticalDivider;
      #endregion
      /// <summary>
      /// Property to store the SerialNumber in a String value
      /// </summary>
      public string IdentityValue
      {
         get
         {
            return this.identityValue;
         }
         set
         {
            SetProperty<string>( ref this.identityValue, value,Mx80HARTGatewayGUI.Views.AddressTableViewModel.PropertyNames.IdentityValue );
         }
      }
      /// <summary>
      /// Gets the layout manager.
      /// </summary>
      /// <value>The layout manager.</value>
      public LayoutManager LayoutManager
      {
         get
         {
            return _layoutManager;
         }
         set
         {
            SetProperty<LayoutManager>(ref _layoutManager, value, AddressTableViewModel.PropertyNames.LayoutManager);
         }
      }

      /// <summary>
      /// Gets or sets a value indicating whether the device information view is on vertical divider.
      /// </summary>
      /// <value>
      ///   <c>true</c> if the up download data view is on vertical divider; otherwise, <c>false</c> - up download data is on horizontal divider.
      /// </value>
      public bool VerticalDivider
      {
         get
         {
            return _verticalDivider;
         }
         set
         {
            SetProperty<bool>(ref _verticalDivider, value, AddressTableViewModel.PropertyNames.VerticalDivider);
         }
      }
      /// <summary>
      /// This class is used to host the property names as constants
      /// </summary>
      public static class PropertyNames
      {
         public const string DEVICE_INFO = "DeviceInfo";
         public const string IdentityValue = "IdentityValue";
         public const string LayoutManager = "LayoutManager";
         public const string VerticalDivider = "VerticalDivider";

      }
   }
}
