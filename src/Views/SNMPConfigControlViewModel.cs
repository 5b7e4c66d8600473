using System;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
   /// <summary>
   /// Application view model for the network monitoring settings page.
   /// </summary>
   public class SNMPConfigControlViewModel : ApplicationViewViewModel
   {
      private string _identityValue;
      private LayoutManager _layoutManager;
      private bool _verticalDivider;

      /// <summary>
      /// Gets or sets a value indicating whether this instance is modified.
      /// </summary>
      /// <value>
      /// 	<c>true</c> if this instance is modified; otherwise, <c>false</c>.
      /// </value>
      public bool IsModified
      {
         get;
         set;
      }

      /// <summary>
      /// Property to store the SerialNumber in a String value
      /// </summary>
      public string IdentityValue
      {
         get
         {
            return _identityValue;
         }
         set
         {
            SetProperty(ref _identityValue, value, SNMPConfigControlViewModel.PropertyNames.IdentityValue);
         }
      }
      public LayoutManager LayoutManager
      {
         get
         {
            return _layoutManager;
         }
         set
         {
            SetProperty(ref _layoutManager, value, SNMPConfigControlViewModel.PropertyNames.LayoutManager);
         }
      }
      /// <summary>
      /// Gets or sets a value indicating whether the device information view is on vertical divider.
      /// </summary>
      /// <value>
      ///   <c>true</c> if the device information view is on vertical divider; otherwise, <c>false</c> - device inforamtion view is on horizontal divider.
      /// </value>
      public bool VerticalDivider
      {
         get
         {
            return _verticalDivider;
         }
         set
         {
            SetProperty(ref _verticalDivider, value, SNMPConfigControlViewModel.PropertyNames.VerticalDivider);
         }
      }
         

      /// <summary>
      /// This class is used to host the property names as constants
      /// </summary>
      public static class PropertyNames
      {
         public const string SNMPConfig = "SNMPConfig";
         public const string IdentityValue = "IdentityValue";
         public const string LayoutManager = "LayoutManager";
      
         public const string VerticalDivider = "VerticalDivider";
      }
   }
}
