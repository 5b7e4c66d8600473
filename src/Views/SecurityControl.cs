/*
 * Shows parameter groups as a tree grid of rows, each bound to a row view model holding an index,
 * IP address, subnet mask, subnet-enabled flag and modified flag. On attach, the control
 * subscribes to the view model and the grid's KeyDown, then does a full refresh that builds the
 * rows once from the view model's InitialXml. Later "Value" changes carry XML whose Par elements
 * are matched by Id to row models by Tag and copied into them. "Enabled" changes switch the grid
 * and every row between editable and read-only. Pressing Delete outside cell editing asks the view
 * model to reset the rows of the selected cells. _childViewModels is the state these paths share.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.Resources;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;


namespace Mx80HARTGatewayGUI.Views
{
    partial class SecurityControl : FdtControl, IDtmUiArea<SecurityControlViewModel>
    {
        private SecurityControlViewModel _viewModel;
        /// <summary>
        /// Set once the rows are built and never cleared, so a later attach does not rebuild the
        /// layout and keeps the existing rows.
        /// </summary>
        private bool _layoutInitialized;
        /// <summary>
        /// Filled in depth-first document order by CreateNodesRecursive and passed to the view
        /// model through AssignChildModels; the Value and Enabled updates walk it.
        /// </summary>
        private readonly List<SecurityGridEntryViewModel> _childViewModels = new List<SecurityGridEntryViewModel>();

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityControl"/> class.
        /// </summary>
        public SecurityControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the configuration table.
        /// </summary>
        /// <value>
        /// The configuration table.
        /// </value>
        public SecurityGrid SecurityTable
        {
            get;
            set;
        }
        /// <summary>
        /// Attach a ViewModelElement to the UI area.
        /// </summary>
        /// <param name="viewModelElement">The ViewModel of the UI area.</param>
        public void AttachViewModelElement(SecurityControlViewModel viewModelElement)
        {
            // Releasing first removes the old handlers, so attaching twice does not subscribe
            // twice.
            this.ReleaseViewModelElement();
            this._viewModel = viewModelElement;
            // ReleaseViewModelElement removes the grid handler again, so it runs once per key
            // press and not after a release.
            this.securityGrid.KeyDown += this.securityGrid_KeyDown;
            this._viewModel.PropertyChanged += this.HandleViewModelPropertyChanged;
            // A null name takes the full-refresh path, which builds the layout on first attach.
            this.UpdateProperty(null);
        }

        /// <summary>
        /// Handles the KeyDown event of the securityGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyEventArgs" /> instance containing the event data.</param>
        void securityGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete only counts outside cell editing, so while a cell is being edited the key
            // still edits its text; Handled stops the grid's own Delete handling.
            if ((e.KeyCode == Keys.Delete) && (securityGrid.IsCurrentCellInEditMode == false))
            {
                e.Handled = true;
                List<SecurityGridEntryViewModel> configGridRows = new List<SecurityGridEntryViewModel>();
                // The grid selects cells, so the rows are those of the selected cells.
                foreach (DataGridViewCell selectedCell in securityGrid.SelectedCells)
                {
                    SecurityGridEntry configRowEntry = selectedCell.OwningRow as SecurityGridEntry;
                    // A row with several selected cells is taken once.
                    if ((configRowEntry != null) && !configGridRows.Contains(configRowEntry.ViewModelElement))
                    {
                        configGridRows.Add(configRowEntry.ViewModelElement);
                        // Validation runs for each row model as it is collected, before the reset
                        // below.
                        configRowEntry.ViewModelElement.Validate(String.Empty, String.Empty, false);
                    }
                }
                // With no selected cells, nothing is reset.
                if (configGridRows.Count > 0)
                {
                    // Receives the distinct row models in the order the selected cells are
                    // enumerated.
                    ViewModelElement.ResetRows(configGridRows);
                }
            }
        }
        /// <summary>
        /// Gets the attached view model element.
        /// </summary>
        public SecurityControlViewModel ViewModelElement
        {
            get
            {
                return this._viewModel;
            }
        }

        /// <summary>
        /// Releases the view-model element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // With nothing attached this does nothing, so a repeated release is harmless.
            if (this._viewModel != null)
            {
                this._viewModel.PropertyChanged -= this.HandleViewModelPropertyChanged;
                this.securityGrid.KeyDown -= this.securityGrid_KeyDown;
                this._viewModel = null;
            }
        }

        /// <summary>
        /// Handles the PropertyChange event of the ViewModel.
        /// </summary>
        /// <param name="sender">The sender of this event.</param>
        /// <param name="e">The event args check the PropertyName for details.</param>
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates the specified property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
            this.securityGrid.SuspendLayout();
            // A null or empty name means a full refresh; after the first one, a full refresh
            // changes nothing.
            bool updateAll = string.IsNullOrEmpty(propertyName);
            if (updateAll)
            {
                if (!this._layoutInitialized)
                {
                    this.CreateInitialLayout(ViewModelElement.InitialXml);
                    // EnableGrid takes a read-only flag, hence the negation: Enabled false gives
                    // readOnly true, a disabled grid and read-only rows.
                    EnableGrid(!ViewModelElement.Enabled);
                    this._layoutInitialized = true;
                }
            }
            else if (propertyName.Equals("Enabled"))
            {
                bool readOnly = !ViewModelElement.Enabled;
                EnableGrid(readOnly);
            }
            else if (propertyName.Equals("Value") && !string.IsNullOrEmpty(ViewModelElement.Value))
            {
                // Example: Value "<R><Par Id="A" IpAddr="x" SubnetMask="y" SubnetEnabled="1"
                // Modified="0"/></R>" gives the row model tagged "A" IpAddr x, mask y, subnet
                // enabled true and modified false. The root element's name is not checked.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(ViewModelElement.Value);
                if (xmlDoc.DocumentElement != null)
                {
                    foreach (var item in xmlDoc.DocumentElement.ChildNodes)
                    {
                        XmlNode inNode = item as XmlNode;
                        if (inNode != null)
                        {
                            // Only Par children are read; other child nodes are skipped.
                            if (inNode.Name == "Par")
                            {
                                // Every row model is compared, so rows sharing a Tag all receive
                                // the values.
                                foreach (var viewModel in _childViewModels)
                                {
                                    try
                                    {
                                        // A Par without Id makes this access throw; the catch
                                        // below logs it and moves to the next row model.
                                        if (viewModel.Tag == inNode.Attributes["Id"].Value)
                                        {
                                            if (inNode.Attributes != null)
                                            {
                                                // The same "IpAddr" as the initial XML and the
                                                // edits; XML attribute names are case-sensitive.
                                                String attrValue = inNode.Attributes["IpAddr"].Value;
                                                if (attrValue != null)
                                                {
                                                    viewModel.ParamIpAddr = attrValue;
                                                }

                                                attrValue = inNode.Attributes["SubnetMask"].Value;
                                                if (attrValue != null)
                                                {
                                                    viewModel.ParamSubnetMask = attrValue;
                                                }

                                                attrValue = inNode.Attributes["SubnetEnabled"].Value;
                                                if (attrValue != null)
                                                {
                                                    // Only "1" counts as true; "0", "true" or any other
                                                    // text gives false.
                                                    viewModel.ParamSubnetEnabled = ((attrValue == "1") ? true : false);
                                                }
                                                attrValue = inNode.Attributes["Modified"].Value;
                                                if (attrValue != null)
                                                {
                                                    viewModel.Modified = ((attrValue == "1") ? true : false);
                                                }
                                            }
                                            // Reached only when all four attributes are present; a
                                            // missing one throws first, so Valid is not set for
                                            // that row.
                                            viewModel.Valid = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Assignments made before the failing attribute stay, e.g.
                                        // a missing SubnetMask leaves the new IpAddr in place.
                                        Trace.WriteLine(ex.Message);
                                        continue;
                                    }
                                }
                            }
                        }
                    }
                }
                // Overall validity follows the view model's error count, not the Par nodes, e.g.
                // ErrorCounter 2 sets Valid false even if every row was updated.
                if (ViewModelElement.ErrorCounter > 0)
                {
                    ViewModelElement.Valid = false;
                }
                else
                {
                    ViewModelElement.Valid = true;
                }
            }
            this.securityGrid.ResumeLayout();
        }

        /// <summary>
        /// readOnly true disables the grid and marks every row read-only.
        /// </summary>
        private void EnableGrid(bool readOnly)
        {
            securityGrid.Enabled = !readOnly;

            foreach (SecurityGridEntryViewModel viewModel in _childViewModels)
            {
                try
                {
                    // A row that throws is logged, and the loop goes on with the remaining rows.
                    viewModel.IsReadOnly = readOnly;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }
        /// <summary>
        /// Creates the initial layout (tree nodes/rows of the listview).
        /// </summary>
        /// <param name="initialDataBuffer">The initial data buffer.</param>
        private void CreateInitialLayout(string initialDataBuffer)
        {
            // With empty InitialXml no rows are built and AssignChildModels is not called.
            if (!string.IsNullOrEmpty(initialDataBuffer))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(initialDataBuffer);
                if ((this.securityGrid != null) && (xmlDoc.DocumentElement != null))
                {
                    // Top-level groups are added to the grid itself; deeper ones go under their
                    // parent row.
                    this.CreateNodesRecursive(xmlDoc.DocumentElement.ChildNodes, securityGrid);
                }
                // Also called when the document has no root children, in which case the list it
                // receives is empty.
                ViewModelElement.AssignChildModels(_childViewModels);
            }
        }

        /// <summary>
        /// Creates the nodes recursive by the given xml nodes.
        /// </summary>
        /// <param name="paramsGrpList">The parameter group nodes.</param>
        /// <param name="rootNode">The root node.</param>
        public void CreateNodesRecursive(XmlNodeList paramsGrpList, object rootNode)
        {
            IEnumerator ienum = paramsGrpList.GetEnumerator();
            // At the top the root is the grid passed from CreateInitialLayout; in recursion it is
            // the parent SecurityGridEntry.
            if ((ienum == null) || (rootNode == null))
            {
                return;
            }
            while (ienum.MoveNext())
            {
                XmlNode xmlNode = ienum.Current as XmlNode;
                // Only ParamGroup elements become rows; any other node is skipped together with
                // its subtree. Example: a group holding two groups yields a parent row with two
                // child rows, listed as parent, child one, child two.
                if ((xmlNode != null) && (xmlNode.Name == "ParamGroup"))
                {
                    var viewModel = new SecurityGridEntryViewModel();

                    if (xmlNode.Attributes != null)
                    {
                        this.AddValueToModel(viewModel, xmlNode);
                    }

                    SecurityGridEntry securityNode;
                    // A grid root adds the row at top level; otherwise the row is added under the
                    // parent entry.
                    if (rootNode is TreeGridView)
                    {
                        securityNode = new SecurityGridEntry((TreeGridView)rootNode).AddTo((TreeGridView)rootNode);
                    }
                    else
                    {
                        securityNode = new SecurityGridEntry(securityGrid).AddTo(rootNode as SecurityGridEntry);
                    }
                    securityNode.AttachViewModelElement(viewModel);
                    // Added before the recursion, so a parent always precedes its children in the
                    // list.
                    this._childViewModels.Add(viewModel);
                    this.CreateNodesRecursive(xmlNode.ChildNodes, securityNode);
                }
            }  
        }

        /// <summary>
        /// Adds the value to model.
        /// </summary>
        /// <param name="nodeModel">The node model.</param>
        /// <param name="node">The node.</param>
        private void AddValueToModel(SecurityGridEntryViewModel nodeModel, XmlNode node)
        {
            // All six attributes are read in order and none may be missing: a missing one makes
            // the access throw, no catch exists here, and the exception leaves CreateInitialLayout
            // with the earlier fields already set.
            if (node.Attributes != null)
            {
                String attrVal = node.Attributes["UniqueID"].Value;
                if (attrVal != null)
                {
                    nodeModel.Tag = attrVal;
                }
                attrVal = node.Attributes["Index"].Value;
                if (attrVal != null)
                {
                    nodeModel.ParamIndex = attrVal;
                }
                attrVal = node.Attributes["IpAddr"].Value;
                if (attrVal != null)
                {
                    nodeModel.ParamIpAddr = attrVal;
                }
                attrVal = node.Attributes["SubnetMask"].Value;
                if (attrVal != null)
                {
                    nodeModel.ParamSubnetMask = attrVal;
                }
                
                attrVal = node.Attributes["SubnetEnabled"].Value;
                if (attrVal != null)
                {
                    // Only "1" gives true; any other value gives false.
                    nodeModel.ParamSubnetEnabled = ((attrVal == "1") ? true : false);

                }

                attrVal = node.Attributes["Modified"].Value;
                if (attrVal != null)
                {
                    nodeModel.Modified = ((attrVal == "1") ? true : false);
                }
                
            }
        }
    }
}
