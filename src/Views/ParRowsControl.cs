using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// A grid control whose value lists its rows as Par elements under the root, each named by its
    /// Id: a Par of an unknown Id that has the attribute the rows need is a new row, Remove="1"
    /// removes the row, and any other Par updates it.
    /// </summary>
    public abstract class ParRowsControl<TViewModel, TRowViewModel> : FdtControl, IDtmUiArea<TViewModel>
        where TViewModel : TypedParameterControlViewModel<string>
        where TRowViewModel : ViewModelElement
    {
        #region Private Fields

        private TViewModel _viewModel;
        private readonly Dictionary<string, TRowViewModel> _rows = new Dictionary<string, TRowViewModel>();
        private readonly List<TRowViewModel> _childViewModels = new List<TRowViewModel>();

        #endregion

        #region IDtmUIArea implementation

        public TViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        public void AttachViewModelElement(TViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            _viewModel = viewModelElement;
            _viewModel.PropertyChanged += HandleViewModelPropertyChanged;
            UpdateRows(_viewModel.Value);
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        #endregion

        /// <summary>
        /// The attribute a Par needs to be a new row.
        /// </summary>
        protected abstract string NewRowAttribute { get; }

        /// <summary>
        /// Creates the row view model of a new Par and its row in the grid.
        /// </summary>
        protected abstract TRowViewModel AddRow(string id, XmlElement par);

        /// <summary>
        /// Reads the attributes of a Par into its row view model; missing ones keep its values.
        /// </summary>
        protected abstract void ReadRow(TRowViewModel row, XmlElement par);

        /// <summary>
        /// Removes the row of a row view model from the grid.
        /// </summary>
        protected abstract void RemoveRow(TRowViewModel row);

        /// <summary>
        /// Hands the row view models to the view model.
        /// </summary>
        protected abstract void AssignChildModels(TViewModel viewModel, IList<TRowViewModel> rows);

        protected override void Dispose(bool disposing)
        {
            ReleaseViewModelElement();
            base.Dispose(disposing);
        }

        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                UpdateRows(_viewModel.Value);
            }
        }

        private void UpdateRows(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return;
            }
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(value);
            bool added = false;
            foreach (XmlElement par in doc.GetElementsByTagName("Par"))
            {
                string id = par.GetAttribute("Id");
                TRowViewModel row;
                if (!_rows.TryGetValue(id, out row))
                {
                    if (par.HasAttribute(NewRowAttribute))
                    {
                        row = AddRow(id, par);
                        _rows.Add(id, row);
                        _childViewModels.Add(row);
                        added = true;
                    }
                }
                else if (par.GetAttribute("Remove") == "1")
                {
                    RemoveRow(row);
                    _rows.Remove(id);
                    _childViewModels.Remove(row);
                }
                else
                {
                    ReadRow(row, par);
                }
            }
            if (added)
            {
                AssignChildModels(_viewModel, _childViewModels);
            }
        }
    }
}
