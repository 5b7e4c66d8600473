using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.InstrValues
{
   /// <summary>
   /// Control model for the instrument values grid; its value is an XML string passed through
   /// unchanged.
   /// </summary>
   public class InstrValuesControlViewModel : TypedParameterControlViewModel<string>
   {
      #region Fields *********************************************************
      private ReadOnlyCollection<InstrValuesGridEntryViewModel> _childModels;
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
      public ReadOnlyCollection<InstrValuesGridEntryViewModel> ChildModels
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
      public void AssignChildModels(IList<InstrValuesGridEntryViewModel> viewModels)
      {
         // Null is ignored and the previous rows are kept.
         if (viewModels != null)
         {
            // Copies the list first so later changes by the caller do not reach the read-only
            // view.
            List<InstrValuesGridEntryViewModel> target = new List<InstrValuesGridEntryViewModel>(viewModels);
            ReadOnlyCollection<InstrValuesGridEntryViewModel> viewModelsForControl =
                new ReadOnlyCollection<InstrValuesGridEntryViewModel>(target);
            SetProperty(ref _childModels, viewModelsForControl, InstrValuesControlViewModel.PropertyNames.ChildModels);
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
