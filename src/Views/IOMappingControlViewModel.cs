using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views
{
   /// <summary>
   /// Control model for the I/O mapping grid; its value is an XML string passed through unchanged.
   /// </summary>
   public class IOMappingControlViewModel : TypedParameterControlViewModel<string>
   {
      #region Fields *********************************************************
      private ReadOnlyCollection<IOMappingGridEntryViewModel> _childModels;
      #endregion
      #region Properties *********************************************************
      /// <summary>
      /// Set from outside; this class never reads it.
      /// </summary>
      public string InitialXml
      {
         get;
         set;
      }
      /// <summary>
      /// The collection of attribute view models for the child attributes and controls
      /// </summary>
      public ReadOnlyCollection<IOMappingGridEntryViewModel> ChildModels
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
      public void AssignChildModels(IList<IOMappingGridEntryViewModel> viewModels)
      {
         // Null is ignored and the previous rows are kept.
         if(viewModels != null)
         {
            // Copies the list first so later changes by the caller do not reach the read-only
            // view.
            List<IOMappingGridEntryViewModel> target = new List<IOMappingGridEntryViewModel>(viewModels);
            ReadOnlyCollection<IOMappingGridEntryViewModel> viewModelsForControl =
                new ReadOnlyCollection<IOMappingGridEntryViewModel>(target);
            SetProperty(ref _childModels, viewModelsForControl, IOMappingControlViewModel.PropertyNames.ChildModels);
         }
      }
      public override void ApplyValueFromString(string value)
      {
         Value = value;
      }

      public override string ConvertValueToString()
      {
         return Value;
      }
      #endregion
      #region Nested Type:PropertyNames *************************************
      /// <summary>
      /// The class used to host the property names
      /// </summary>
      internal static  class PropertyNames
      {
         public const string ChildModels = "ChildModels";
      }
      #endregion
   }
}
