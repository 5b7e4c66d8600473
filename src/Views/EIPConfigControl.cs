/*
 * WinForms control that shows EIP configuration parameters in a tree grid and keeps it in step
 * with an EIPConfigControlViewModel. Attaching a view model subscribes to its PropertyChanged and
 * triggers a first update, which builds the grid once from the view model's InitialXml. In that
 * build, ParamGroup elements become expandable rows and Param elements leaf rows, each with its
 * own EIPConfigGridEntryViewModel collected in one flat list that is handed back to the view
 * model. Later Value changes are parsed as XML whose Par elements update the matching entries by
 * Tag, and the view model's Valid flag is then set from its ErrorCounter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using Mx80HARTGatewayGUI.Helpers;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views
{
    internal partial class EIPConfigControl : FdtControl, IDtmUiArea<EIPConfigControlViewModel>
    {
        public EIPConfigControl()
        {
            InitializeComponent();

            // ShowLines is switched on here after InitializeComponent set it off.
            eipConfigGrid.CellClick += EIPConfigGridCellClick;
            eipConfigGrid.ShowLines = true;

            lblDescription.Text = Resources.MsgWnd_Perform;            
            MsgWnd2.Text = Resources.BuildAppMsg;
        }

        void EIPConfigGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var gridEntry = eipConfigGrid.CurrentNode as EIPConfigGridEntry;
                if (gridEntry != null)
                {
                    var entryViewModel = gridEntry.ViewModelElement;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

        }

        #region ViewModelElement / IDtmUiArea implementation

        /// <summary>
        /// Attach view to model.
        /// </summary>
        /// <param name="viewModelElement"></param>
        public void AttachViewModelElement(EIPConfigControlViewModel viewModelElement)
        {
            // Detaching any previous view model first keeps its PropertyChanged events from
            // reaching this control after the swap.
            ReleaseViewModelElement();

            _viewModel = viewModelElement;
            _viewModel.PropertyChanged += HandleViewModelPropertyChanged;

            // First update to get initialized on new view model.
            UpdateProperty(null);

            // If the view model's Value already differs from InitialXml, that Value is applied at
            // once rather than on the next change event; Value must be non-null here.
            if (!_viewModel.Value.Equals(_viewModel.InitialXml))
            {
                UpdateProperty("Value");
            }
        }

        /// <summary>
        /// Set once the grid has been built. ReleaseViewModelElement does not reset it, so
        /// attaching another view model later neither rebuilds the grid nor clears the entry list.
        /// </summary>
        private bool _layoutInitialized = false;

        /// <summary>
        /// Recover reference to attached view model.
        /// </summary>
        public EIPConfigControlViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        /// <summary>
        /// Release view model.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }


        EIPConfigControlViewModel _viewModel;

        /// <summary>
        /// A null or empty name means a full refresh, which only builds the layout the first time.
        /// The name Value means the current XML is applied to the entries, and any other name is
        /// ignored.
        /// </summary>
        private void UpdateProperty(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                if (!_layoutInitialized)
                {
                    eipConfigGrid.SuspendLayout();
                    CreateInitialLayout(ViewModelElement.InitialXml);
                    _layoutInitialized = true;
                    eipConfigGrid.MultiSelect = false;
                    // This replaces the FullRowSelect set by InitializeComponent with single-cell
                    // selection.
                    eipConfigGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    eipConfigGrid.ClearSelection();
                    eipConfigGrid.ResumeLayout();
                }
            }
            else if (propertyName.Equals("Value"))
            {
                var doc = new XmlDocument();
                // Value must hold well-formed XML; LoadXml throws XmlException otherwise, and
                // nothing in this method catches it.
                doc.LoadXml(ViewModelElement.Value);

                if (doc.DocumentElement != null)
                {
                    foreach (var child in doc.DocumentElement.ChildNodes)
                    {
                        var node = child as XmlNode;
                        if (node != null && node.Name == "Par")
                        {
                            // Every Par is checked against every entry, so a Par reaches each
                            // entry whose Tag equals its Id, and an entry with no match keeps its
                            // earlier values.
                            foreach (var entry in _childViewModels)
                            {
                                // A missing Id matches no entry, and a missing Val, Modified or
                                // ReadOnly attribute leaves that property as it is.
                                try
                                {
                                    if (entry.Tag == node.Attributes["Id"]?.Value)
                                    {
                                        string value;
                                        if (node.Attributes != null)
                                        {
                                            value = node.Attributes["Val"]?.Value;
                                            if (value != null) entry.ParamValue = value;

                                            value = node.Attributes["Modified"]?.Value;
                                            // Only the exact text 1 counts as true; 0 or any other
                                            // text sets false.
                                            if (value != null) entry.Modified = value == "1";

                                            value = node.Attributes["ReadOnly"]?.Value;
                                            if (value != null) entry.IsReadOnly = value.Equals("1");

                                            // Valid is set once the three attributes have been
                                            // read.
                                            entry.Valid = true;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine(ex.Message);
                                }
                            }
                        }
                    }
                }

                // Valid on the view model is recomputed after every Value update: an ErrorCounter
                // above zero gives false, and zero or below gives true.
                if (ViewModelElement.ErrorCounter > 0)
                {
                    ViewModelElement.Valid = false;
                }
                else
                {
                    ViewModelElement.Valid = true;
                }
            }

        }

        #endregion

        #region Layout


        private void CreateInitialLayout(string initialDataBuffer)
        {
            // A null or empty buffer builds no rows and skips AssignChildModels, so the view model
            // then never receives the entry list.
            if (!(string.IsNullOrEmpty(initialDataBuffer)))
            {
                var doc = new XmlDocument();
                doc.LoadXml(initialDataBuffer);

                if (eipConfigGrid != null)
                {
                    if (doc.DocumentElement != null) CreateNodesRecursive(doc.DocumentElement.ChildNodes, eipConfigGrid);
                }


                // The list is handed over after all nodes exist, in document order with each group
                // before its children.
                ViewModelElement.AssignChildModels(_childViewModels);
            }
        }


        /// <summary>
        /// Flat list of all group and parameter view models, filled by CreateNodesRecursive and
        /// searched by UpdateProperty when Value changes.
        /// </summary>
        private readonly List<EIPConfigGridEntryViewModel> _childViewModels = new List<EIPConfigGridEntryViewModel>();


        /// <summary>
        /// Walks the XML depth first, with rootNode being the grid itself for top-level elements
        /// and the parent EIPConfigGridEntry below that. For &lt;ParamGroup
        /// UniqueID="G"&gt;&lt;Param UniqueID="P"/&gt;&lt;/ParamGroup&gt;, G becomes a top-level
        /// row and P a child row of G, and the list gains G then P. Elements with other names are
        /// skipped together with everything inside them.
        /// </summary>
        public void CreateNodesRecursive(XmlNodeList paramsGrpList, object rootNode)
        {
            var enumerator = paramsGrpList.GetEnumerator();

            if ((enumerator != null) && (rootNode != null))
            {
                while (enumerator.MoveNext())
                {
                    var node = enumerator.Current as XmlNode;
                    if (node != null && node.Name == "ParamGroup")
                    {
                        var entryModel = new EIPConfigGridEntryViewModel();

                        if (node.Attributes != null)
                        {
                            AddValueToModel(entryModel, node);
                        }


                        EIPConfigGridEntry treeNode;

                        if (rootNode is TreeGridView)
                        {
                            // Top-level groups are added straight to the grid; nested ones go
                            // under the parent entry.
                            treeNode = new EIPConfigGridEntry(rootNode as TreeGridView).AddTo((TreeGridView)rootNode);
                        }
                        else
                        {
                            var rootNodeObj = rootNode as EIPConfigGridEntry;
                            treeNode = new EIPConfigGridEntry(eipConfigGrid).AddTo(rootNodeObj);
                        }

                        treeNode.AttachViewModelElement(entryModel);
                        _childViewModels.Add(entryModel);


                        CreateNodesRecursive(node.ChildNodes, treeNode);

                    }

                    if (node != null && node.Name == "Param")
                    {
                        var entryModel = new EIPConfigGridEntryViewModel();
                        if (node.Attributes != null)
                        {
                            AddValueToModel(entryModel, node);

                            // A Param has no children of its own, so no recursion follows.
                            var childNode = new EIPConfigGridEntry(eipConfigGrid).AddTo(rootNode as EIPConfigGridEntry);
                            childNode.AttachViewModelElement(entryModel);
                            _childViewModels.Add(entryModel);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A missing attribute leaves its property at the model's default.
        /// </summary>
        private void AddValueToModel(EIPConfigGridEntryViewModel nodeModel, XmlNode node)
        {
            // ReadOnly is true only for the exact text 1; any other present value sets it false.
            if (node.Attributes != null)
            {
                string value = node.Attributes["UniqueID"]?.Value;
                if (value != null) nodeModel.Tag = value;

                value = node.Attributes["Name"]?.Value;
                if (value != null) nodeModel.ParamName = value;

                value = node.Attributes["DefaultValue"]?.Value;
                if (value != null) nodeModel.ParamValue = value;

                value = node.Attributes["Unit"]?.Value;
                if (value != null) nodeModel.ParamUnit = value;

                
                value = node.Attributes["ReadOnly"]?.Value;
                if (value != null) nodeModel.IsReadOnly = value.Equals("1");

                value = node.Attributes["Description"]?.Value;
                if (value != null) nodeModel.ParameterDescription = value;


                value = node.Attributes["PossibleValues"]?.Value;
                if (value != null) nodeModel.PossibleValues = value;

                // CellType is matched case-sensitively: only Text and Combobox are recognised, and
                // any other value leaves the default cell type.
                value = node.Attributes["CellType"]?.Value;
                if (value != null)
                {
                    if (value.Equals("Text"))
                        nodeModel.CellType = DataGridCellType.DataGridTextCell;
                    else if (value.Equals("Combobox"))
                        nodeModel.CellType = DataGridCellType.DataGridComboBoxCell;
                }
            }
        }

        #endregion

    }
}
