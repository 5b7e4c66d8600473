/*
 * Shows parameter groups and parameters as a tree grid driven by XML strings on the view model.
 * Attaching a view model subscribes to its changes and builds the tree once from InitialXml: each
 * ParamGroup and Param element gets a row with its own entry view model, and these are collected
 * and handed back to the view model. Later Value changes carry Par elements, which are matched by
 * Id against each entry's Tag to update the value, label, modified flag and read-only flag. The
 * control's overall Valid flag follows ErrorCounter, which a root Type="Restore" attribute resets.
 * Value updates can only reach rows that the initial layout created.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views
{
    //
    // ParamConfigControl
    // ------------------
    // Implements the UI of the "Parameter & Configuration" node of the 
    // navigation tree.
    //
    public partial class ParamConfigControl : FdtControl, IDtmUiArea<ParamConfigControlViewModel>
    {

        /// <summary>
        /// The attached view model; it is null before attaching and after ReleaseViewModelElement.
        /// </summary>
        private ParamConfigControlViewModel _viewModel;
        /// <summary>
        /// Makes the tree build only once; nothing in this class clears it, so attaching another
        /// view model doesn't rebuild the rows.
        /// </summary>
        private bool _layoutInitialized;
        /// <summary>
        /// Holds one entry per ParamGroup and Param row, in depth-first document order: a group is
        /// added before its children.
        /// </summary>
        private readonly List<ParamConfigGridEntryViewModel> _childViewModels = new List<ParamConfigGridEntryViewModel>();
        
        //
        // Constructor
        // -----------
        //
        public ParamConfigControl()
        {
            InitializeComponent();
            // Overrides the designer's ShowLines = false.
            paramConfigGrid.ShowLines = true;
        }

        //
        // AttachViewModelElement
        // ----------------------
        // Creates the initial layout and applies the current value when it differs
        // from the initial data. A value of "Junk" is never parsed.
        //

        public void AttachViewModelElement(ParamConfigControlViewModel viewModelElement)
        {
            // Unsubscribes any earlier view model, so a re-attach doesn't deliver each change
            // twice.
            ReleaseViewModelElement();
            _viewModel = viewModelElement;
            _viewModel.PropertyChanged += HandleViewModelPropertyChanged;
            
            // A null name takes the layout branch of UpdateProperty, which reads InitialXml, so
            // InitialXml must already be set.
            UpdateProperty(null); //will create initial layout

            // Value must be non-null here. When it still equals InitialXml the rows already show
            // that data, so parsing is skipped.
            if (!viewModelElement.Value.Equals(viewModelElement.InitialXml))
                UpdateProperty("Value");

        }

        public ParamConfigControlViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        /// <summary>
        /// Runs for every property change. Names other than "Value" do nothing in UpdateProperty,
        /// but the grid is still repainted.
        /// </summary>
        private void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);

            paramConfigGrid.Invalidate();       //hack to update the tree grid
        }

        /// <summary>
        /// Dispatches on the property name: null or empty builds the layout once, "Value" applies
        /// the data XML, and any other name is ignored.
        /// </summary>
        private void UpdateProperty(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                if (!_layoutInitialized)
                {
                    // Suspending layout batches the row additions so the grid lays out once.
                    paramConfigGrid.SuspendLayout();
                    CreateInitialLayout(ViewModelElement.InitialXml);
                    _layoutInitialized = true;
                    paramConfigGrid.ResumeLayout();
                }
            }
            else
            {
                if (propertyName.Equals("Value"))
                {
                    // This text isn't XML, so LoadXml below would throw on it; returning here also
                    // leaves Valid as it was.
                    if (ViewModelElement.Value.Equals("Junk"))
                    {
                        // set by the mapper on "restore from file"  
                        return;
                    }

                    var doc = new XmlDocument();
                    // LoadXml throws on malformed XML, and nothing in this method catches it.
                    doc.LoadXml(ViewModelElement.Value);

                    if (doc.DocumentElement != null)
                    {
                        if (doc.DocumentElement.Attributes != null)
                        {
                            // The attribute indexer returns null when Type is absent, so only
                            // documents that carry the attribute reach the check.
                            var attr = doc.DocumentElement.Attributes["Type"];
                            if (attr != null)
                            {
                                var documentType = attr.Value;
                                if (documentType.Equals("Restore"))
                                {
                                    // A Restore document clears the error count, so Valid becomes
                                    // true below.
                                    ViewModelElement.ErrorCounter = 0;
                                }
                            }
                        }

                        // Only direct children of the root are examined, and only those named
                        // "Par" are applied.
                        foreach (var paramConfigNode in doc.DocumentElement.ChildNodes)
                        {
                            var paramNode = paramConfigNode as XmlNode;    
                            if (paramNode != null)
                            {
                                if (paramNode.Name == "Par")
                                {
                                    // Every Par is compared with every entry, so all entries that
                                    // share the Par's Id as their Tag are updated.
                                    foreach (var paramConfigGridEntryViewModel in _childViewModels)
                                    {
                                        // If the Par has no Id attribute, reading its Value
                                        // throws; the catch below logs it and this entry is
                                        // skipped.
                                        try
                                        {
                                            // here we tie the data recieved from the BL with the control it belongs to
                                            // and store it in the viewModel. 

                                            if (paramConfigGridEntryViewModel.Tag == paramNode.Attributes["Id"].Value && paramNode.Attributes != null)
                                            {
                                                // Val, UserDefLbl, Modified and ReadOnly must all be
                                                // present. If one is missing, reading Value on the
                                                // null lookup throws, and the fields after it,
                                                // including Valid, stay unchanged for this entry.
                                                var val = paramNode.Attributes["Val"].Value;
                                                if (val != null)
                                                    paramConfigGridEntryViewModel.ConfigValue = val;

                                                val = paramNode.Attributes["UserDefLbl"].Value;
                                                if (val != null)
                                                    paramConfigGridEntryViewModel.UserDefinedLabel = val;

                                                val = paramNode.Attributes["Modified"].Value;
                                                // Only the exact text "1" sets Modified to true; for
                                                // example, "true" gives false.
                                                if(val != null)
                                                    paramConfigGridEntryViewModel.Modified = val == "1";

                                                val = paramNode.Attributes["ReadOnly"].Value;
                                                if (val != null)
                                                    paramConfigGridEntryViewModel.IsReadOnly = paramNode.Attributes["ReadOnly"].Value.Equals("1");

                                                // An entry becomes valid only after all four
                                                // attributes have been read.
                                                paramConfigGridEntryViewModel.Valid = true;
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                            // A failure is only traced, and the loop goes on to
                                            // the next entry.
                                            Trace.WriteLine(e.Message);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Any positive count marks the whole control invalid, whatever the entries
                    // hold; this method only ever resets the count to zero.
                    if (ViewModelElement.ErrorCounter > 0)
                    {
                        ViewModelElement.Valid = false;
                        return;
                    }
                    
                    ViewModelElement.Valid = true;
                }
            }
        }

        /// <summary>
        /// A null or empty buffer creates no rows and skips AssignChildModels. Malformed XML makes
        /// LoadXml throw before any row is created.
        /// </summary>
        private void CreateInitialLayout(string initialDataBuffer)
        {

            if (!string.IsNullOrEmpty(initialDataBuffer))
            {

                var doc = new XmlDocument();
                
                doc.LoadXml(initialDataBuffer);

                // Top-level children are attached to the grid itself; deeper levels are attached
                // to their group rows.
                if(paramConfigGrid != null && doc.DocumentElement != null)
                    CreateNodesRecursive(doc.DocumentElement.ChildNodes, paramConfigGrid);        //creates the "ParamGroup" and "Param" nodes of the tree grid recursively.

                // hand the created child view models to the view model.
                ViewModelElement.AssignChildModels(_childViewModels);

            }
        }

        /// <summary>
        /// rootNode is the grid for top-level elements or a ParamConfigGridEntry for nested ones.
        /// For example, a root holding ParamGroup A, with Param x and ParamGroup B inside A, gives
        /// row A on the grid, with x and B as its children.
        /// </summary>
        private void CreateNodesRecursive(XmlNodeList paramsGrpList, object rootNode)
        {
            if (rootNode == null)
                return;

            foreach (var paramConfigNode in paramsGrpList)
            {
                var paramNode = paramConfigNode as XmlNode;    
                if (paramNode != null)
                {
                    if (paramNode.Name == "ParamGroup") //for the first param group the parent node is the paramConfig grid 
                    {
                        var paramGroupNodeViewModel = new ParamConfigGridEntryViewModel();
                        // If the group has no attributes, its row keeps a default view model with
                        // no Tag, so no Par will ever match it.
                        if (paramNode.Attributes != null)   //Ref: Section 7.2.11.1.3 of EIO0000001611, 10/2014: Attribute UniqueID is a mandatory  attribute.
                            CreateNodeViewModelFromControlData(paramGroupNodeViewModel, paramNode);

                        ParamConfigGridEntry paramGroupNodeView;

                        // Top-level groups go directly into the grid, while nested groups are
                        // added under their parent entry row.
                        if (rootNode is TreeGridView)
                            paramGroupNodeView = new ParamConfigGridEntry(rootNode as TreeGridView).AddTo((TreeGridView)rootNode);
                        else
                            paramGroupNodeView = new ParamConfigGridEntry(paramConfigGrid).AddTo(rootNode as ParamConfigGridEntry);

                        paramGroupNodeView.AttachViewModelElement(paramGroupNodeViewModel);
                        _childViewModels.Add(paramGroupNodeViewModel);
                        // Recursing with the new row as the parent places the group's children
                        // under it.
                        CreateNodesRecursive(paramNode.ChildNodes, paramGroupNodeView);     //RECURSION
                    }

                    // A Param row is added under rootNode cast to ParamConfigGridEntry, so a Param
                    // is expected inside a ParamGroup; at the top level the cast yields null.
                    if (paramNode.Name == "Param")
                    {
                        var paramNodeViewModel = new ParamConfigGridEntryViewModel();
                        // Unlike the group branch, a failure here is caught, so the row is still
                        // created with whatever fields were read before the failure.
                        try
                        {
                            CreateNodeViewModelFromControlData(paramNodeViewModel, paramNode);    //Fetches the UniqueID, Name, Configuration Value, UserDefined label and ReadOnly flag
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e.Message);
                        }

                        var paramGroupNodeView = new ParamConfigGridEntry(paramConfigGrid).AddTo(rootNode as ParamConfigGridEntry);
                        paramGroupNodeView.AttachViewModelElement(paramNodeViewModel);
                        _childViewModels.Add(paramNodeViewModel);
                    }
                }
            }
        }

        /// <summary>
        /// Reads UniqueID, Name, ConfigValue and ReadOnly, which must be present, and UserDefLbl,
        /// which may be absent. A missing required attribute throws. From a group, that exception
        /// escapes to UpdateProperty, leaving _layoutInitialized false.
        /// </summary>
        private void CreateNodeViewModelFromControlData(ParamConfigGridEntryViewModel nodeModel, XmlNode node)
        {
            if (node.Attributes != null)
            {
                // The Tag becomes the key that later Par updates match against their Id attribute.
                nodeModel.Tag = node.Attributes["UniqueID"].Value;
                nodeModel.DataItemName = node.Attributes["Name"].Value;

                var userDefinedLblAttribute = node.Attributes["UserDefLbl"];   //NULL is permitted as in spec.
                var userDefinedLbl = userDefinedLblAttribute != null ? userDefinedLblAttribute.Value : null;
                if (userDefinedLbl != null)
                    nodeModel.UserDefinedLabel = userDefinedLbl;
                nodeModel.ConfigValue = node.Attributes["ConfigValue"].Value;
                // Only the exact text "1" makes the row read-only.
                nodeModel.IsReadOnly = node.Attributes["ReadOnly"].Value.Equals("1");
                //modified attribute will be evaluated from ControlDataInfo.Modified
            }
        }
    }
}
