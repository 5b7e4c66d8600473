using System.Collections.Generic;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views
{
    //
    // IOMappingControl
    // ----------------
    // Implements the process data tree of the "I/O Image" node of the
    // navigation tree.
    //
    public partial class IOMappingControl : FdtControl, IDtmUiArea<IOMappingControlViewModel>
    {
        /// <summary>
        /// Bound view model; null while no view model is attached.
        /// </summary>
        private IOMappingControlViewModel _viewModel;
        /// <summary>
        /// Guards the tree from being built twice.
        /// </summary>
        private bool _layoutInitialized;
        /// <summary>
        /// Every group and data item row, by the Id of its view model.
        /// </summary>
        private readonly Dictionary<string, IOMappingGridEntry> _entries = new Dictionary<string, IOMappingGridEntry>();
        /// <summary>
        /// Every group and data item view model created for the tree, in creation order.
        /// </summary>
        private readonly List<IOMappingGridEntryViewModel> _childViewModels = new List<IOMappingGridEntryViewModel>();

        public IOMappingControl()
        {
            InitializeComponent();
        }

        public IOMappingControlViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        //
        // AttachViewModelElement
        // ----------------------
        // Creates the initial layout and applies the current value when it differs
        // from the initial data.
        //
        public void AttachViewModelElement(IOMappingControlViewModel viewModelElement)
        {
            ReleaseViewModelElement();
            _viewModel = viewModelElement;
            _viewModel.PropertyChanged += HandleViewModelPropertyChanged;

            UpdateProperty(null); //will create initial layout

            if (viewModelElement.Value != null && !viewModelElement.Value.Equals(viewModelElement.InitialXml))
                UpdateProperty("Value");
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        private void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        private void UpdateProperty(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                if (!_layoutInitialized && !string.IsNullOrEmpty(ViewModelElement.InitialXml))
                {
                    ioMappingGrid.SuspendLayout();
                    CreateInitialLayout(ViewModelElement.InitialXml);
                    _layoutInitialized = true;
                    ioMappingGrid.ResumeLayout();
                }
            }
            else if (propertyName.Equals("Value") && !string.IsNullOrEmpty(ViewModelElement.Value))
            {
                // The value names the items that changed:
                // <IOScanning><Par Id="P0" IsChecked="1|0" UserDefinedLabel="..." Modified="1|0" ReadOnly="1|0"/></IOScanning>,
                // the Par elements directly under the root or in ParamGroups. Attributes that are
                // missing keep the row's value.
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(ViewModelElement.Value);
                foreach (XmlElement par in doc.GetElementsByTagName("Par"))
                {
                    IOMappingGridEntry entry;
                    if (_entries.TryGetValue(par.GetAttribute("Id"), out entry))
                    {
                        ReadItem(entry.ViewModelElement, par);
                        // Shows the new values of the row.
                        entry.AttachViewModelElement(entry.ViewModelElement);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tree from the initial value:
        /// <IOScanning>
        ///   <ParamGroup Id="G0" Name="Channel 0">
        ///     <Par Id="P0" ParentID="G0" Name="Channel 0 Status" IsChecked="1|0" UserDefinedLabel="..." ReadOnly="1|0" Modified="1|0"/>
        ///   </ParamGroup>
        /// </IOScanning>
        /// A ParamGroup is a group row and may hold further groups; a Par is a data item row. Name is
        /// one of the English data item names the rows translate.
        /// </summary>
        private void CreateInitialLayout(string initialDataBuffer)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(initialDataBuffer);
            CreateNodesRecursive(doc.DocumentElement, null);

            // hand the created child view models to the view model.
            ViewModelElement.AssignChildModels(_childViewModels);
        }

        /// <summary>
        /// parentNode is null for the rows at the top of the tree.
        /// </summary>
        private void CreateNodesRecursive(XmlElement parentElement, IOMappingGridEntry parentNode)
        {
            foreach (XmlNode node in parentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null || (element.Name != "ParamGroup" && element.Name != "Par"))
                {
                    continue;
                }
                var entryViewModel = new IOMappingGridEntryViewModel(
                    element.Name == "ParamGroup" ? ParameterEntryType.ParameterGroup : ParameterEntryType.Parameter);
                entryViewModel.Tag = element.GetAttribute("Id");
                entryViewModel.DataItemName = element.GetAttribute("Name");
                entryViewModel.ParentID = element.GetAttribute("ParentID");
                // A group has no check box of its own.
                entryViewModel.IsReadOnly = element.Name == "ParamGroup";
                ReadItem(entryViewModel, element);

                var entry = new IOMappingGridEntry(ioMappingGrid);
                if (parentNode == null)
                    entry.AddTo(ioMappingGrid);
                else
                    entry.AddTo(parentNode);
                entry.AttachViewModelElement(entryViewModel);
                _entries[entryViewModel.Tag] = entry;
                _childViewModels.Add(entryViewModel);
                CreateNodesRecursive(element, entry);
            }
        }

        /// <summary>
        /// Reads the check box, label, read-only and modified state of an item.
        /// </summary>
        private static void ReadItem(IOMappingGridEntryViewModel entryViewModel, XmlElement element)
        {
            if (element.HasAttribute("IsChecked"))
                entryViewModel.IOValue = element.GetAttribute("IsChecked") == "1";
            if (element.HasAttribute("UserDefinedLabel"))
                entryViewModel.UserDefinedLabel = element.GetAttribute("UserDefinedLabel");
            if (element.HasAttribute("ReadOnly"))
                entryViewModel.IsReadOnly = element.GetAttribute("ReadOnly") == "1";
            if (element.HasAttribute("Modified"))
                entryViewModel.Modified = element.GetAttribute("Modified") == "1";
        }
    }
}
