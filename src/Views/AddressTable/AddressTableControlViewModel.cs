using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.AddressTable
{
   /// <summary>
   /// Control model for the address table grid; its value is an XML string passed through
   /// unchanged.
   /// </summary>
   public class AddressTableControlViewModel : TypedParameterControlViewModel<string>
   {
      #region Fields *********************************************************
      private string _addressTable;
      private ReadOnlyCollection<AddressTableEntryViewModel> _childModels;
      #endregion

      #region Properties *********************************************************
      /// <summary>
      /// Plain counter with no change notification.
      /// </summary>
      public int ErrorCounter
      {
         get;
         set;
      }

      /// <summary>
      /// Address table Grid
      /// </summary>
      public string AddressTable
      {
         get { return _addressTable; }
         set
         {
            SetProperty( ref _addressTable, value, PropertyNames.ADDRESS_TABLE );
         }
      }

      /// <summary>
      /// The collection of attribute view models for the child attributes and controls
      /// </summary>
      public ReadOnlyCollection<AddressTableEntryViewModel> ChildModels
      {
         get
         {
            return _childModels;
         }
      }
      #endregion

      #region Methods ********************************************************
      /// <summary>
      /// Assigns a collection of DataGridRowViewModels to this control
      /// </summary>
      /// <param name="viewModels">The collection of DataGridRowViewModels to assign to this control</param>
      public void AssignChildModels(IList<AddressTableEntryViewModel> viewModels)
      {
         // Null is ignored and the previous rows are kept.
         if (viewModels != null)
         {
            // Copies the list first so later changes by the caller do not reach the read-only
            // view.
            List<AddressTableEntryViewModel> target = new List<AddressTableEntryViewModel>(viewModels);
            ReadOnlyCollection<AddressTableEntryViewModel> viewModelsForControl =
                new ReadOnlyCollection<AddressTableEntryViewModel>(target);
            SetProperty(ref _childModels, viewModelsForControl, AddressTableControlViewModel.PropertyNames.ChildModels);
         }
      }
      public override void ApplyValueFromString( string value )
      {
         Value = value;
      }

      public override string ConvertValueToString()
      {
         return Value;
      }

      /// <summary>
      /// Valid channels are 0 to 3 when the device name contains "AHO", otherwise 0 to 7; the tag
      /// is not used.
      /// </summary>
      public bool Validate(int channel, string tag)
      {
         bool result = false;
         // Expects the DTM UI view model three parents up; if it isn't there the result is false.
         var dtmInstance = Parent.Parent.Parent as DtmUiViewModel;
         if (dtmInstance != null)
         {
            string dtmName = dtmInstance.IdentificationArea.DeviceName;
            // Contains is case-sensitive and throws if DeviceName is null.
            if (dtmName.Contains("AHO")) //if it is a AHO device, the allowed number of channels are 0 -3
            {
               if (channel >= 0 && channel < 4)
               {
                  result = true;
               }
            }
            else
            {
               if (channel >= 0 && channel < 8) //otherwise the allowed number of channels are 0 -7
               {
                  result = true;
               }

            }
         }
         return result;
      }
      #endregion
      #region Nested Type:PropertyNames *************************************
      /// <summary>
      /// The class used to host the property names
      /// </summary>
      public static class PropertyNames
      {
         /// <summary>
         /// The name of the AddressTable property.
         /// </summary>
         public const string ADDRESS_TABLE = "AddressTable";
         public const string ChildModels = "ChildModels";
      }

      #endregion

   }
}
