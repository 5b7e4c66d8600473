using System.Collections.Generic;
using System.Collections.ObjectModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A data model for a grid control whose rows are view models of their own. Its value is the
    /// XML the rows send and receive.
    /// </summary>
    public class GridControlViewModel<TRowViewModel> : TypedParameterControlViewModel<string>
        where TRowViewModel : ViewModelElement
    {
        #region Fields

        private ReadOnlyCollection<TRowViewModel> _childModels;

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the initial XML value to use for the grid view.
        /// </summary>
        public string InitialXml { get; set; }

        /// <summary>
        /// Gets the collection of row view models.
        /// </summary>
        public ReadOnlyCollection<TRowViewModel> ChildModels
        {
            get { return _childModels; }
        }

        /// <summary>
        /// Gets or sets the number of rows that hold an invalid value.
        /// </summary>
        public int ErrorCounter { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// Creates a read-only collection of row view models corresponding to the specified <paramref name="viewModels"/>.
        /// </summary>
        /// <param name="viewModels">The view models.</param>
        public void AssignChildModels(IList<TRowViewModel> viewModels)
        {
            // A null list leaves the current rows unchanged; it does not clear them.
            if (viewModels != null)
            {
                var childModels = new ReadOnlyCollection<TRowViewModel>(new List<TRowViewModel>(viewModels));
                SetProperty(ref _childModels, childModels, PropertyNames.ChildModels);
            }
        }

        /// <summary>
        /// Takes the XML of a row as the value.
        /// </summary>
        /// <param name="value">The string to convert.</param>
        public override void ApplyValueFromString(string value)
        {
            this.Value = value;
        }

        /// <summary>
        /// Returns the value unchanged.
        /// </summary>
        /// <returns>The value.</returns>
        public override string ConvertValueToString()
        {
            return this.Value;
        }

        #endregion

        internal static class PropertyNames
        {
            public const string ChildModels = "ChildModels";
        }
    }
}
