using System.Collections.Generic;
using System.Collections.ObjectModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.InstrumentStatus
{
   /// <summary>
   /// Contains all data necessary to display a InstumentStatus control.
   /// </summary>
   public class InstrumentStatusControlViewModel : TypedParameterControlViewModel<string>
   {
      /// <summary>
      /// Gets or sets InitialXml.
      /// </summary>
      public string InitialXml { get; set; }

      /// <summary>
      /// Stays null until AssignChildModels receives a non-null list.
      /// </summary>
      private ReadOnlyCollection<InstrStatusGridEntryViewModel> _childModels;

      /// <summary>
      /// Gets the child models. One for each grid row.
      /// </summary>
      public ReadOnlyCollection<InstrStatusGridEntryViewModel> ChildModels
      {
         get { return _childModels; }
      }

      /// <summary>
      /// Assigns the child models to the view models.
      /// </summary>
      /// <param name="viewModels">The view models.</param>
      public void AssignChildModels(IList<InstrStatusGridEntryViewModel> viewModels)
      {
         // A null argument is ignored, and the previous child models stay in place.
         if (viewModels != null)
         {
            // The list is copied so that later changes to the caller's list do not show through
            // the read-only wrapper.
            var copyList = new List<InstrStatusGridEntryViewModel>(viewModels);
            var readonlyModels = new ReadOnlyCollection<InstrStatusGridEntryViewModel>(copyList);
            // This name matches PropertyNames.ChildModels, so listeners comparing against that
            // constant see the change.
            SetProperty(ref _childModels, readonlyModels, "ChildModels");
         }
      }

      /// <summary>
      /// Applies the value from string to this instance.
      /// </summary>
      /// <param name="value">The value to apply.</param>
      public override void ApplyValueFromString(string value)
      {
         // The string is stored unchanged, so ConvertValueToString returns exactly what was
         // applied.
         Value = value;
      }

      /// <summary>
      /// Converts the value to a string representation. This is used to create diagnostic output.
      /// </summary>
      /// <returns>
      /// The string representation of the value.
      /// </returns>
      public override string ConvertValueToString()
      {
         return Value;
      }

      internal static class PropertyNames
      {
         public const string ChildModels = "ChildModels";
      }
   }
}
