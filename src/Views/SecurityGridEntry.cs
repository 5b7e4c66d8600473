using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    ///  Class for every entry of the connection settings grid table.
    /// </summary>
    public class SecurityGridEntry : TreeGridNode, IDtmUiArea<SecurityGridEntryViewModel>
    {
        // Identifies the table columns
        private const int ColumnIndex = 0;
        /// <summary>
        /// Column order must match the grid's column definition; cells are reached only by these
        /// indexes.
        /// </summary>
        private const int ColumnStatusIndex = 1;
        private const int ColumnIpAddrIndex = 2;
        private const int ColumnSubnetEnabledIndex = 3;
        private const int ColumnSubnetMaskIndex = 4;

        private ParameterState _parameterState;
        private string _defaultValue = string.Empty;

        public SecurityGridEntryViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityGridEntry"/> class.
        /// </summary>
        public SecurityGridEntry()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityGridEntry"/> class with the provided <see cref="TreeGridView"/>.
        /// </summary>
        /// <param name="view">Fast reference to the grid that will be the parent of this node.</param>
        public SecurityGridEntry(TreeGridView view) : base(view)
        {
        }
        /// <summary>
        /// Adds the object as a root child to the provided <see cref="TreeGridView"/>.
        /// </summary>
        /// <param name="view">The view the node will be added to as a root child.</param>
        /// <returns>A reference our self, so we can use it further</returns>

        public SecurityGridEntry AddTo(TreeGridView view)
        {
            view.Nodes.Add(this);
            // Each entry subscribes to the grid-wide end edit event, so every entry sees every
            // edit and must filter for its own row.
            ParentTreeGrid.CellEndEdit += ParentTreeGridCellEndEdit;
            return this;
        }

        /// <summary>
        /// Method that handles grid cell editing
        /// </summary>
        private void ParentTreeGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // CurrentNode is the row edited; it may belong to another entry.
            SecurityGridEntry gridEntry = ParentTreeGrid.CurrentNode as SecurityGridEntry;

            // Edits in the index and status columns are ignored.
            if (e.ColumnIndex == ColumnIpAddrIndex || e.ColumnIndex == ColumnSubnetEnabledIndex || e.ColumnIndex == ColumnSubnetMaskIndex)
            {
                // Tags identify the row, so only the entry whose view model owns the edited row
                // copies the values.
                if (gridEntry != null && gridEntry.ViewModelElement.Tag == ViewModelElement.Tag)
                {
                    // EditedFormattedValue is read so that the text typed by the user is taken
                    // even before it is committed to Value.
                    ViewModelElement.ParamIpAddr = gridEntry.Cells[ColumnIpAddrIndex].EditedFormattedValue.ToString();
                    ViewModelElement.ParamSubnetMask = gridEntry.Cells[ColumnSubnetMaskIndex].EditedFormattedValue.ToString();
                    string value = gridEntry.Cells[ColumnSubnetEnabledIndex].EditedFormattedValue.ToString();
                   
                    if (value.Equals(Resources.YES))
                    {
                        // "..." is the stored form of an empty address; a subnet cannot be enabled
                        // without an address.
                        if (ViewModelElement.ParamIpAddr.Equals("..."))
                        {
                            ViewModelElement.ParamSubnetEnabled = false;
                        }
                        else
                        {
                            // If no subnet mask defined, set to default mask 255.255.0.0
                            if (ViewModelElement.ParamSubnetMask.Equals("") || ViewModelElement.ParamSubnetMask.Equals("..."))
                            {
                                // Turning on the subnet with an empty mask fills in 255.255.0.0.
                                ViewModelElement.ParamSubnetMask = "255.255.0.0";
                            }
                            ViewModelElement.ParamSubnetEnabled = true;
                        }
                    }
                    else
                    {
                        ViewModelElement.ParamSubnetEnabled = false;
                    }

                    // Only valid IP addresses are accepted.
                    if (ViewModelElement.Validate(ViewModelElement.ParamIpAddr, ViewModelElement.ParamSubnetMask,
                        ViewModelElement.ParamSubnetEnabled) == true)
                    {
                        ViewModelElement.Modified = true;
                        // Only values that pass validation are marked modified and applied; a
                        // failed check just sets Valid to false.
                        ViewModelElement.ApplyValueFromString(string.Empty);
                    }
                    else
                    {
                        ViewModelElement.Valid = false;
                    }
                }
            }

        }
        /// <summary>
        /// Adds the object as a child of the provided <see cref="TreeGridNode"/>.
        /// </summary>
        /// <param name="node">A <see cref="TreeGridNode"/> to which this entry is to be added.</param>
        /// <returns>A reference our self, so we can use it further</returns>

        public SecurityGridEntry AddTo(TreeGridNode node)
        {
            node.Nodes.Add(this);
            // Same subscription as the other AddTo; calling both, or one twice, registers the
            // handler more than once.
            ParentTreeGrid.CellEndEdit += ParentTreeGridCellEndEdit;
            return this;
        }

        /// <summary>
        /// Gets or sets the parameter state.
        /// </summary>
        public ParameterState ParameterState
        {
            get
            {
                return _parameterState;
            }
            set
            {
                _parameterState = value;
            }
        }

        /// <summary>
        /// Gets or Sets the default Value
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// Determines the image assigned to a given parameter State
        /// </summary>
        /// <param name="state">Parameter State</param>
        /// <returns>bitmap value</returns>
        private Bitmap GetStateIcon(ParameterState state)
        {
            // Transparent is also the fallback for states not listed.
            Bitmap bitMap = ImageLibrary.Instance.Transparent;

            switch (state)
            {
                case ParameterState.Unmodified:
                    bitMap = ImageLibrary.Instance.Transparent;
                    break;
                case ParameterState.Modified:
                    bitMap = ImageLibrary.Instance.Modified;
                    break;
                case ParameterState.Invalid:
                    bitMap = ImageLibrary.Instance.Invalid;
                    break;
                case ParameterState.Dynamic:
                    bitMap = ImageLibrary.Instance.Dynamic;
                    break;
                case ParameterState.Error:
                    // The Error state shows the Insecure image.
                    bitMap = ImageLibrary.Instance.Insecure;
                    break;
                default:
                    break;
            }
            return bitMap;
        }

        #region IDtmUiArea<SecurityGridEntryViewModel> Members

        /// <summary>
        /// Release the attached view model and removes the change notification handle if exists.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                // Unregister property change notification.
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Attach a view model, registers for property change notification and updates display.
        /// </summary>
        public void AttachViewModelElement(SecurityGridEntryViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            // Releasing first stops a previous view model from updating this row.
            ReleaseViewModelElement();
            ViewModelElement = viewModelElement;
            // A null property name means a full refresh: cells are recreated and every column is
            // written before change notifications are hooked up.
            UpdateProperty(null);

            // Register for property change notification.
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        /// <summary>
        /// Do update of the GUI controls when properties of the view model have changed.
        /// </summary>
        /// <param name="sender">View model as sender that calls this method.</param>
        /// <param name="e">PropertyChangedEventArgs contains the name of the property.</param>
        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates a property
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
            // Changes to Parent do not touch the cells and are ignored.
            if ((propertyName == null) || (!propertyName.Equals("Parent")))
            {
                // Any exception while filling cells is swallowed, so a failure leaves the row
                // partly updated with no error shown.
                try
                {
                    if (ViewModelElement.ParamIndex != null)
                    {
                        Cells[ColumnIndex].Value = ViewModelElement.ParamIndex;
                    }

                    if (ViewModelElement.ParamIpAddr != null)
                    {
                        // IP address cells are created only on full refresh; later updates change
                        // just the value of the existing cell.
                        if (propertyName == null)
                        {
                            var ipCell = new CommonControls.IPAddressCell.IPAddressCell();
                            Cells[ColumnIpAddrIndex] = ipCell;
                            //No data is bound in this case, so the formatted value is same as the value
                            Cells[ColumnIpAddrIndex].Value = ViewModelElement.ParamIpAddr;
                        }
                        else if (propertyName.Equals("ParamIpAddr"))
                        {
                            // IP address was saved as '...' to keep the fields "rendered" in the prj file because otherwise they
                            // would not be "serialized" in the XML file. Convert '...' to nothing, so no content is displayed 
                            // => IP input field appears empty. All other values are stored as they are.
                            if (ViewModelElement.ParamIpAddr.Equals("..."))
                            {
                                Cells[ColumnIpAddrIndex].Value = null;
                            }
                            else
                            {
                                Cells[ColumnIpAddrIndex].Value = ViewModelElement.ParamIpAddr;
                            }
                        }
                    }

                    if (ViewModelElement.ParamSubnetMask != null)
                    {
                        if (propertyName == null)
                        {
                            var ipCell = new CommonControls.IPAddressCell.IPAddressCell();
                            Cells[ColumnSubnetMaskIndex] = ipCell;
                            //No data is bound in this case, so the formatted value is same as the value
                            Cells[ColumnSubnetMaskIndex].Value = ViewModelElement.ParamSubnetMask;
                        }
                        else if (propertyName.Equals("ParamSubnetMask"))
                        {
                            // IP address was saved as '...' to keep the fields "rendered" in the prj file because otherwise they
                            // would not be "serialized" in the XML file. Convert '...' to nothing, so no content is displayed 
                            // => IP input field appears empty. All other values are stored as they are.
                            if (ViewModelElement.ParamSubnetMask.Equals("..."))
                            {
                                Cells[ColumnSubnetMaskIndex].Value = null;
                            }
                            else
                            {
                                Cells[ColumnSubnetMaskIndex].Value = ViewModelElement.ParamSubnetMask;
                            }
                        }
                    }

                    // The Yes/No combo cell is replaced on every update, not only on full refresh.
                    var comboBox = new DataGridViewComboBoxCell();

                    string[] items =
                    {
                        Resources.YES, 
                        Resources.NO
                    };

                    comboBox.Items.AddRange(items);
                    Cells[ColumnSubnetEnabledIndex] = comboBox;

                    if (ViewModelElement.ParamSubnetEnabled == true)
                    {
                        Cells[ColumnSubnetEnabledIndex].Value = Resources.YES;
                        // The mask cell is editable only while the subnet is enabled, and grey
                        // otherwise.
                        Cells[ColumnSubnetMaskIndex].Style.BackColor = Color.White;
                        Cells[ColumnSubnetMaskIndex].ReadOnly = false;
                    }
                    else
                    {
                        Cells[ColumnSubnetEnabledIndex].Value = Resources.NO;
                        Cells[ColumnSubnetMaskIndex].Style.BackColor = Color.LightGray;
                        Cells[ColumnSubnetMaskIndex].ReadOnly = true;
                    }

                
                    // Read-only colouring is set after the subnet colouring, so it overrides the
                    // white or grey mask background; an editable row keeps the grey of a disabled
                    // mask.
                    if (ViewModelElement.IsReadOnly == true)
                    {
                        Cells[ColumnIndex].Style.BackColor = SystemColors.Control;
                        Cells[ColumnStatusIndex].Style.BackColor = SystemColors.Control;
                        Cells[ColumnIpAddrIndex].Style.BackColor = SystemColors.Control;
                        Cells[ColumnSubnetEnabledIndex].Style.BackColor = SystemColors.Control;
                        Cells[ColumnSubnetMaskIndex].Style.BackColor = SystemColors.Control;
                    }
                    else
                    {
                        Cells[ColumnIndex].Style.BackColor = SystemColors.Window;
                        Cells[ColumnStatusIndex].Style.BackColor = SystemColors.Window;
                        Cells[ColumnIpAddrIndex].Style.BackColor = SystemColors.Window;
                        Cells[ColumnSubnetEnabledIndex].Style.BackColor = SystemColors.Window;
                        Cells[ColumnSubnetMaskIndex].Style.BackColor = ViewModelElement.ParamSubnetEnabled ? SystemColors.Window : Color.LightGray;
                    }

                    // The status icon follows the view model state on every update.
                    Cells[ColumnStatusIndex].Value = GetStateIcon(ViewModelElement.State);

                    // Note: default value handling is not supported by DTM Lib either in grid column nor as tooltip.
                    // The default value is just stored from the layout for optional further processing by applications.
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion
    }
}
