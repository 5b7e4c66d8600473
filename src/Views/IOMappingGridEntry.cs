/*
 * Binds one tree grid row to an IOMappingGridEntryViewModel and keeps both in step. AddTo places
 * the row under a grid or parent node and hooks grid-wide click and end-edit events; because every
 * row hooks the same events, each handler first checks that the grid's current node has this row's
 * view model Tag. Until AttachViewModelElement supplies a view model, the handlers do nothing;
 * attaching fills all cells through UpdateProperty and then follows PropertyChanged. User edits
 * flow back by setting IOValue or UserDefinedLabel, marking the element Modified and passing a
 * string to ApplyValueFromString.
 */
using Mx80HARTGatewayGUI.Properties;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using MmSoftware.DtmManager.DtmUi.Resources.Icons;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Cells are addressed by the fixed column indices below, so the grid's column order has to
    /// match them.
    /// </summary>
    public class IOMappingGridEntry : TreeGridNode, 
        MmSoftware.DtmManager.DtmUi.WinFormsControls.IDtmUiArea<IOMappingGridEntryViewModel> ,MmSoftware.DtmManager.DtmUi.WinFormsControls.IDtmUiArea
    {
        //--------
        //
        // Constants
        //
        //--------

        public const String ColumnDataItemName = "ColDataItemName";
        public const String ColumnIO = "ColIO";
        public const String ColumnUserDefinedLabel = "ColUserDefinedLabel";
        public const String ColumnStatus = "columnStatus";

        //--------
        //
        // Private
        //
        //--------

        private const Int32 ColumnDataItemNameIndex = 0;
        /// <summary>
        /// Column positions are fixed: 0 name, 1 status, 2 IO checkbox, 3 user label.
        /// </summary>
        private const Int32 ColumnStatusIndex = 1;
        /// <summary>
        /// The IO column holds the checkbox that the click handlers read and UpdateProperty writes,
        /// greys and styles.
        /// </summary>
        private const Int32 ColumnIOIndex = 2;
        private const Int32 ColumnUserDefinedLabelIndex = 3;

        //--------
        //
        // ViewModel
        //
        //--------

        #region ViewModel
        private ParameterState _parameterState;

        /// <summary>
        /// Get's the <see cref="IOMappingGridEntryViewModel"/>-ViewModel-Element which this <see cref="IOMappingGridEntry"/> represents.
        /// </summary>
        public IOMappingGridEntryViewModel ViewModelElement { get; private set; }
        #endregion ViewModel

        /// <summary>
        /// Backs DefaultValue; starts as an empty string rather than null.
        /// </summary>
        private string _defaultValue = String.Empty;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public IOMappingGridEntry()
            : base()
        {
        }

        /// <summary>
        /// Simple constructor.
        /// </summary>
        /// <param name="view">The view.</param>
        public IOMappingGridEntry(TreeGridView view)
            : base(view)
        {
        }

        /// <summary>
        /// Adds this instance to the view.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns></returns>
        public IOMappingGridEntry AddTo(TreeGridView view)
        {
            // The node is added first, then the handlers are hooked on the grid reached through
            // ParentTreeGrid; each call subscribes again, so a second AddTo on one entry makes its
            // handlers run twice per event.
            view.Nodes.Add(this);
            this.ParentTreeGrid.CellEndEdit += DataGridViewCellEndEdit;
            this.ParentTreeGrid.CellContentClick += ParentTreeGridCellContentClick;
            this.ParentTreeGrid.CellContentDoubleClick += ParentTreeGridCellContentDoubleClick;
            return this;
        }

        void ParentTreeGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Runs for clicks anywhere in the grid; it acts only for the IO column, an attached
            // and editable element, and a current node whose Tag equals this row's, so other rows'
            // entries ignore the click.
            IOMappingGridEntry currentNode = this.ParentTreeGrid.CurrentNode as IOMappingGridEntry;
            if (ViewModelElement != null && !ViewModelElement.IsReadOnly && e.ColumnIndex == ColumnIOIndex && currentNode != null && currentNode.ViewModelElement.Tag == this.ViewModelElement.Tag)
            {
                // EditedFormattedValue is read instead of Value because during a content click the
                // toggled checkbox state is still pending in the editing cell and not yet
                // committed.
                Object isChecked = currentNode.Cells[ColumnIOIndex].EditedFormattedValue;
                if (isChecked != null)
                {
                    ViewModelElement.IOValue = (bool)isChecked;
                    ViewModelElement.Modified = true;
                    // The new state is also sent as text: checked gives "1" and unchecked "0",
                    // formatted with the invariant culture so the text does not depend on the
                    // user's locale.
                    ViewModelElement.ApplyValueFromString(((bool)isChecked ? 1 : 0).ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        void ParentTreeGridCellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same guards and write-back as the click handler, run when the IO checkbox content is
            // double-clicked.
            IOMappingGridEntry currentNode = this.ParentTreeGrid.CurrentNode as IOMappingGridEntry;
            if (ViewModelElement != null && !ViewModelElement.IsReadOnly && e.ColumnIndex == ColumnIOIndex && currentNode != null && currentNode.ViewModelElement.Tag == this.ViewModelElement.Tag)
            {
                Object isChecked = currentNode.Cells[ColumnIOIndex].EditedFormattedValue;
                if (isChecked != null)
                {
                    ViewModelElement.IOValue = (bool)isChecked;
                    ViewModelElement.Modified = true;
                    ViewModelElement.ApplyValueFromString(((bool)isChecked ? 1 : 0).ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Adds this instance to the view.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns></returns>
        public IOMappingGridEntry AddTo(TreeGridNode node)
        {
            // Same as the grid overload, except the entry becomes a child of an existing node.
            node.Nodes.Add(this);
            this.ParentTreeGrid.CellEndEdit += DataGridViewCellEndEdit;
            this.ParentTreeGrid.CellContentClick += ParentTreeGridCellContentClick;
            this.ParentTreeGrid.CellContentDoubleClick += ParentTreeGridCellContentDoubleClick;
            return this;
        }

        /// <summary>
        /// Called when Datagridview cell edit has ended like the value in a text box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Fires after an edit ends in any cell of the grid; the label is pushed only when the
            // current node shares this row's Tag and its label cell differs from the stored label,
            // so leaving the cell unchanged does not mark the element Modified.
            IOMappingGridEntry currentNode = this.ParentTreeGrid.CurrentNode as IOMappingGridEntry;
            if (ViewModelElement != null && currentNode != null && currentNode.ViewModelElement.Tag == this.ViewModelElement.Tag && ViewModelElement.UserDefinedLabel != this.ParentTreeGrid.CurrentNode.Cells[ColumnUserDefinedLabelIndex].Value as String)
            {
                ViewModelElement.UserDefinedLabel = this.ParentTreeGrid.CurrentNode.Cells[ColumnUserDefinedLabelIndex].Value as String;
                ViewModelElement.Modified = true;
                // Besides storing the label, the same text is applied through DispatchValue; a
                // null cell value is passed on as null.
                DispatchValue(this.ParentTreeGrid.CurrentNode.Cells[ColumnUserDefinedLabelIndex].Value as String);
            }
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public ParameterState ParameterState
        {
            // A plain stored value; the status icon in the row comes from ViewModelElement.State
            // through UpdateProperty, not from this property.
            get { return _parameterState; }
            set { _parameterState = value; }
        }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        /// <value>The default value.</value>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// Gets the state icon.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns></returns>
        private Bitmap GetStateIcon(ParameterState state)
        {
            // NoStatusInformation and any state not listed yield null, which leaves the status
            // cell without an image.
            Bitmap image = null;
            switch (state)
            {
                case ParameterState.NoStatusInformation:
                    image = null;
                    break;
                case ParameterState.ValueModified:
                    image = StatusIcons.ValueIsChangedByUser;
                    break;
                case ParameterState.Invalid:
                    image = StatusIcons.InvalidValue;
                    break;
                case ParameterState.Dynamic:
                    image = StatusIcons.DynamicValue;
                    break;
                case ParameterState.Insecure:
                    image = StatusIcons.InsecureValue;
                    break;
                default:
                    break;
            }
            return image;
        }

        /// <summary>
        /// Release ViewModel-Element.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // Unsubscribing stops view model changes from rewriting this row's cells; with nothing
            // attached the call does nothing.
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Attached the viewmodel.
        /// </summary>
        /// <param name="viewModelElement">The view model element.</param>
        public void AttachViewModelElement(IOMappingGridEntryViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                // A null element is rejected before anything is released, so a failed call leaves
                // the current binding intact.
                throw new ArgumentNullException("viewModelElement");
            }

            // Any previously attached element is unhooked first so it can no longer update this
            // row.
            ReleaseViewModelElement();

            ViewModelElement = viewModelElement;
            // Passing null refreshes every cell before the subscription starts, so the row shows
            // the new element's values at once.
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        //--------
        //
        // Private
        //
        //--------

        /// <summary>
        /// Execute's this methode when the value in the rule-ViewModelElement changes.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Arguments.</param>
        private void HandleViewModelElementPropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Forwards the changed property's name; UpdateProperty skips only "Parent" and
            // otherwise rewrites the whole row.
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates the property values of this TreeGridEntry.
        /// </summary>
        /// <param name="propertyName">Name of the property to update. Set to null if all properties should be updated.</param>
        private void UpdateProperty(String propertyName)
        {
            // The name does not select a cell: for null or any name other than "Parent" every cell
            // is rewritten.
            if (propertyName == null || !propertyName.Equals("Parent"))
            {
                 // All updates share one handler, so an exception from any step is written to
                 // Trace and the remaining cell updates of this refresh are skipped.
                 try
                    {
                        // Known item names are replaced by localized resource strings, e.g.
                        // "Channel 3 Status" shows Resources.CHANNEL_3_STATUS; matching is exact
                        // and case-sensitive, and an unlisted name leaves the name cell as it was.
                        if (ViewModelElement.DataItemName != null)
                        {
                            if (ViewModelElement.DataItemName.Equals("Module Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.MODULE_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 0 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_0_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 1 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_1_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 2 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_2_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 3 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_3_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 4 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_4_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 5 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_5_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 6 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_6_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 7 Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_7_STATUS;
                            }                        
                            else if (ViewModelElement.DataItemName.Equals("Channel 0 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_0_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 1 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_1_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 2 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_2_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 3 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_3_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 4 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_4_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 5 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_5_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 6 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_6_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Channel 7 Input Data"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CHANNEL_7_INPUT_DATA;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Instrument Status"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.INSTRUMENT_STATUS;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Primary Variable"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.PRIMARY_VARIABLE;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Secondary Variable"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.SECONDARY_VARIABLE;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Tertiary Variable"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.TERIARY_VARIABLE;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Quaternary Variable"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.QUATERNARY_VARIABLE;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Current Value"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CURRENT_VALUE;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Percent Value"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.PERCENT_VALUE;
                            }
                            else if (ViewModelElement.DataItemName.Equals("Update Counter"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.UPDATE_COUNTER;
                            }
                            else if (ViewModelElement.DataItemName.Equals("CH-Resetchanged"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CH_RESET_CHANGED;
                            }
                            else if (ViewModelElement.DataItemName.Equals("CH-Enable"))
                            {
                                this.Cells[ColumnDataItemNameIndex].Value = Mx80HARTGatewayGUI.Properties.Resources.CH_ENABLE;
                            }
                        }

                        // The checkbox is set from IOValue on every refresh, whichever property
                        // changed.
                        this.Cells[ColumnIOIndex].Value = ViewModelElement.IOValue;
                        // A null label leaves the cell's current text in place instead of clearing
                        // it.
                        if (ViewModelElement.UserDefinedLabel != null)
                        {
                            this.Cells[ColumnUserDefinedLabelIndex].Value = ViewModelElement.UserDefinedLabel;
                        }

                        // Mirrors IsReadOnly, which the click handlers also check before writing
                        // anything back.
                        this.Cells[ColumnIOIndex].ReadOnly = ViewModelElement.IsReadOnly;
                        DataGridViewDisableCheckBoxCell disableCell = this.Cells[ColumnIOIndex] as DataGridViewDisableCheckBoxCell;
                        if (disableCell != null)
                        {
                            // Enabled follows IsReadOnly: a read-only element switches on the
                            // cell's own greyed glyph painting, while an editable one gets the
                            // stock checkbox drawing.
                            disableCell.Enabled = ViewModelElement.IsReadOnly;
                            disableCell.ReadOnly = ViewModelElement.IsReadOnly;
                        }
                        // Apply style based on edit state of input controls
                        if (this.Cells[ColumnIOIndex].ReadOnly)
                        {
                            // Read-only cells get the control background and gray text, editable
                            // ones the window background and black text, so the difference shows
                            // even where the stock painting is used.
                            this.Cells[ColumnIOIndex].Style.BackColor = SystemColors.Control;
                            this.Cells[ColumnIOIndex].Style.ForeColor = Color.Gray;
                        }
                        else
                        {
                            this.Cells[ColumnIOIndex].Style.BackColor = SystemColors.Window;
                            this.Cells[ColumnIOIndex].Style.ForeColor = Color.Black;
                        }
                        // The status image comes from the element's State through GetStateIcon; a
                        // null icon clears the cell.
                        this.Cells[ColumnStatusIndex].Value = this.GetStateIcon(ViewModelElement.State);

                }
                catch (Exception e)
                {
                    Trace.WriteLine(e.Message);
                }

            }
        }

        /// <summary>
        /// Dispatches the value immediate for read access
        /// </summary>
        /// <param name="value"></param>
        private void DispatchValue(String value)
        {
            // Without an attached view model the value is dropped.
            if (ViewModelElement != null)
            {
                ViewModelElement.ApplyValueFromString(value); 
            }
        }
    }

}
