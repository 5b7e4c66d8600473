/*
 * A tree-grid row that shows one EIP connection parameter from an EIPConfigGridEntryViewModel: a
 * status icon, a translated parameter name, a value cell that is plain text or a drop-down, and a
 * unit. AttachViewModelElement fills the cells once and then refreshes them on each
 * PropertyChanged. AddTo inserts the row and subscribes it to the grid's CellEndEdit. When the
 * value column is edited, the row whose view model has the same Tag turns the translated text back
 * into its English form, validates it, and either applies it or flags it invalid. The same eight
 * English values are mapped to and from resource texts in both directions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Mx80HARTGatewayGUI.Views;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI.Helpers;

namespace Mx80HARTGatewayGUI.Views
{
    public class EIPConfigGridEntry : TreeGridNode, MmSoftware.DtmManager.DtmUi.WinFormsControls.IDtmUiArea<EIPConfigGridEntryViewModel>
    {
        /// <summary>
        /// Public column names that callers can use when creating the grid's columns.
        /// </summary>
        public const string ColumnParameter = "ColParameter";
        public const string ColumnValue = "ColValue";
        public const string ColumnUnit = "ColUnit";
        public const string ColStatus = "ColStatus";

        /// <summary>
        /// Cell positions used by every cell access in this class: parameter 0, status 1, value 2,
        /// unit 3. The grid's columns must be created in that order.
        /// </summary>
        private const int ColumnParameterIndex = 0;
        private const int ColumnValueIndex = 2;
        private const int ColumnUnitIndex = 3;
        private const int ColStatusIndex = 1;

        /// <summary>
        /// Null until AttachViewModelElement runs, and null again after ReleaseViewModelElement.
        /// </summary>
        public EIPConfigGridEntryViewModel ViewModelElement { get; private set; }

        private ParameterState _parameterState;

        private string _defaultValue = string.Empty;

        /// <summary>
        /// Creates a row that is not yet tied to a grid; AddTo places it and wires up the edit
        /// handler.
        /// </summary>
        public EIPConfigGridEntry()
        {
        }

        public EIPConfigGridEntry(TreeGridView view)
            : base(view)
        {
        }

        /// <summary>
        /// The row is added before subscribing because ParentTreeGrid is read from the grid the row
        /// now belongs to. Each call adds one more CellEndEdit subscription for this row.
        /// </summary>
        public EIPConfigGridEntry AddTo(TreeGridView view)
        {
            view.Nodes.Add(this);

            ParentTreeGrid.CellEndEdit += new DataGridViewCellEventHandler(ParentTreeGridCellEndEdit);

            return this;
        }

        /// <summary>
        /// Works on the grid's current node, which is the row being edited, and writes the result
        /// into this row's view model.
        /// </summary>
        private void ParentTreeGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            EIPConfigGridEntry entry = ParentTreeGrid.CurrentNode as EIPConfigGridEntry;

            // Matching on Tag rather than on node identity lets the row that owns the edited tag
            // handle it, even though the handler runs once per subscribed row; a released row
            // handles nothing.
            if (e.ColumnIndex == ColumnValueIndex && entry != null && this.ViewModelElement != null &&
                entry.ViewModelElement.Tag == this.ViewModelElement.Tag)
            {
                // EditedFormattedValue is the text as shown in the cell; for drop-downs this is
                // the translated resource text.
                object value = entry.Cells[ColumnValueIndex].EditedFormattedValue;

                // Translates back to the English form the view model uses; for example, the LOW
                // resource text becomes "Low". Text that matches none of the eight pairs, such as
                // a typed number, passes through unchanged.
                if (value.Equals(Properties.Resources.PP))
                    value = "Point to point";
                else if (value.Equals(Properties.Resources.MC))
                    value = "Multicast";
                else if (value.Equals(Properties.Resources.SCHD))
                    value = "Scheduled";
                else if (value.Equals(Properties.Resources.LOW))
                    value = "Low";
                else if (value.Equals(Properties.Resources.HIGH))
                    value = "High";
                else if (value.Equals(Properties.Resources.CYCLIC))
                    value = "Cyclic";
                else if (value.Equals(Properties.Resources.CHGSTATE))
                    value = "Change of State";
                else if (value.Equals(Properties.Resources.FIXED))
                    value = "Fixed";
                    
                if (value != null)
                {
                    //pass the value of current cell
                    ViewModelElement.ParamValue = (string)value;
                    // ParamValue is set before validation, so even rejected text stays in the view
                    // model. Validate decides using the edited row's Tag and the English text.
                    bool valid = ViewModelElement.Validate(entry.ViewModelElement.Tag, (string)value);
                        
                    // A valid value marks the view model modified, clears the status tooltip and
                    // is applied. An invalid one sets Valid to false and shows the validation
                    // message on the status cell without being applied.
                    if (valid)
                    {
                        ViewModelElement.Modified = true;
                        entry.Cells[ColStatusIndex].ToolTipText = string.Empty;
                        ViewModelElement.ApplyValueFromString((string)value);
                    }
                    else
                    {
                        ViewModelElement.Valid = false;
                        entry.Cells[ColStatusIndex].ToolTipText = Properties.Resources.RPIValidationError;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the grid overload but for a child row: the handler is attached to the grid that
        /// the parent node belongs to.
        /// </summary>
        public EIPConfigGridEntry AddTo(TreeGridNode node)
        {
            node.Nodes.Add(this);

            ParentTreeGrid.CellEndEdit += new DataGridViewCellEventHandler(ParentTreeGridCellEndEdit);

            return this;
        }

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

        public string DefaultValue
        {
            get { return _defaultValue; }
            set { _defaultValue = value; }
        }

        /// <summary>
        /// Maps each ParameterState to its icon; any state not listed falls through to the
        /// transparent image, the same as a valid parameter.
        /// </summary>
        private Bitmap GetStateIcon(ParameterState state)
        {
            //no modification made to parameters
            Bitmap value = ImageLibrary.Instance.Transparent;

            switch (state)
            {
                case ParameterState.ParameterStateValid:
                    //no modification made to parameters
                    value = ImageLibrary.Instance.Transparent;
                    break;
                case ParameterState.ParameterStateModified:
                    //show that a parameter has been modified but not applied
                    value = ImageLibrary.Instance.Modified;
                    break;
                case ParameterState.ParameterStateInvalid:
                    //a modified value is not valid
                    value = ImageLibrary.Instance.Invalid;
                    break;
                case ParameterState.ParameterStateForceDynamic:
                   //set the dynamic parameter icon
                    value = ImageLibrary.Instance.Dynamic;
                    break;
                case ParameterState.ParameterStateForceInsecure:
                    //set the insecure parameter icon
                    value = ImageLibrary.Instance.Insecure;
                    break;
                default:
                    break;
            }

            return value;
        }

        /// <summary>
        /// Releases the view model element from the view.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // Unsubscribing before clearing stops property changes on the old view model from
            // refreshing this row.
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                this.ViewModelElement = null;
            }
        }

        /// <summary>
        /// Attaches the view model element to the view.
        /// </summary>
        /// <param name="viewModelElement">The view model element.</param>
        public void AttachViewModelElement(EIPConfigGridEntryViewModel viewModelElement)
        {
            // Null is rejected up front because UpdateProperty below reads the view model's
            // properties.
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }

            ReleaseViewModelElement();

            ViewModelElement = viewModelElement;
            // The cells are filled before subscribing, so this first full refresh does not depend
            // on any PropertyChanged event.
            UpdateProperty(null);
           
            // subscribe to viewmodel property changes
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }
        /// <summary>
        /// called when a viewmodel element event is captured.
        /// updates the viewmodel element accordingly
        /// </summary>
        /// <param name="sender">The viewmodel element that caused the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void HandleViewModelElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }
        /// <summary>
        /// Updates a property of the control.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
            // A "Parent" change is ignored. Any other name, including null, refreshes every cell
            // rather than only the one named.
            if (propertyName != null && propertyName.Equals("Parent"))
            {
                //do nothing
            }
            else
            {
                try
                {
                    // For drop-down parameters, each refresh replaces the value cell with a new
                    // combo cell, but only when ParamValue is set; otherwise the existing cell is
                    // kept.
                    if (this.ViewModelElement.CellType == DataGridCellType.DataGridComboBoxCell)
                    {
                        DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();
                        if (this.ViewModelElement.ParamValue != null)
                        {
                            // PossibleValues is a '#'-separated list; for example, "Low#High"
                            // becomes two items shown with their translated texts, as in the value
                            // mapping below.
                            string[] comboItems = (this.ViewModelElement.PossibleValues).Split('#');

                            for (int i = 0; i < comboItems.Length; i++)
                            {
                                // Items are translated so they match the translated text that the
                                // value cell receives below.
                                if (comboItems[i].Equals("Point to point"))
                                    comboItems[i] = Properties.Resources.PP;
                                else if (comboItems[i].Equals("Multicast"))
                                    comboItems[i] = Properties.Resources.MC;
                                else if (comboItems[i].Equals("Scheduled"))
                                    comboItems[i] = Properties.Resources.SCHD;
                                else if (comboItems[i].Equals("Low"))
                                    comboItems[i] = Properties.Resources.LOW;
                                else if (comboItems[i].Equals("High"))
                                    comboItems[i] = Properties.Resources.HIGH;
                                else if (comboItems[i].Equals("Cyclic"))
                                    comboItems[i] = Properties.Resources.CYCLIC;
                                else if (comboItems[i].Equals("Change of State"))
                                    comboItems[i] = Properties.Resources.CHGSTATE;
                                else if (comboItems[i].Equals("Fixed"))
                                    comboItems[i] = Properties.Resources.FIXED;
                            }
                            comboCell.Items.AddRange(comboItems);

                            Cells[ColumnValueIndex] = comboCell;
                        }
                    }

                    // Uses the same eight English-to-resource pairs as the edit handler, in
                    // reverse; any other value, such as a number, is shown as is. A null
                    // ParamValue leaves the cell's value unchanged.
                    if (this.ViewModelElement.ParamValue != null)
                    {
                        if (this.ViewModelElement.ParamValue.Equals("Point to point"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.PP;
                        else if (this.ViewModelElement.ParamValue.Equals("Multicast"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.MC;
                        else if (this.ViewModelElement.ParamValue.Equals("Scheduled"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.SCHD;
                        else if (this.ViewModelElement.ParamValue.Equals("Low"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.LOW;
                        else if (this.ViewModelElement.ParamValue.Equals("High"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.HIGH;
                        else if (this.ViewModelElement.ParamValue.Equals("Cyclic"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.CYCLIC;
                        else if (this.ViewModelElement.ParamValue.Equals("Change of State"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.CHGSTATE;
                        else if (this.ViewModelElement.ParamValue.Equals("Fixed"))
                            Cells[ColumnValueIndex].Value = Properties.Resources.FIXED;
                        else
                            Cells[ColumnValueIndex].Value = this.ViewModelElement.ParamValue;
                    }

                    // Known parameter names get translated labels, while "RPI" is shown as is. A
                    // name outside this list, or a null name, leaves the parameter cell unchanged.
                    if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("RPI"))
                        Cells[ColumnParameterIndex].Value = "RPI";
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Input T->O"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.INPUTTO;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Input Size"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.INPUTSIZE;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Input Mode"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.INPUTMODE;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Input Type"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.INPUTTYPE;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Input Priority"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.INPUTPRIORITY;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Input Trigger"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.INPUTTRIGGER;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Output O->T"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.OUTPUTOT;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Output Size"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.OUTPUTSIZE;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Output Mode"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.OUTPUTMODE;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Output Type"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.OUTPUTTYPE;
                    else if (this.ViewModelElement.ParamName != null && this.ViewModelElement.ParamName.Equals("Output Priority"))
                        Cells[ColumnParameterIndex].Value = Properties.Resources.OUTPUTPRIORITY;
                    

                    // Only "msec" is translated; any other unit, or no unit, leaves the unit cell
                    // as it was.
                    if (this.ViewModelElement.ParamUnit != null)
                    {
                        if (this.ViewModelElement.ParamUnit.Equals("msec"))
                        {
                            Cells[ColumnUnitIndex].Value = Properties.Resources.MSEC;
                        }
                    } 

                    // Read-only is applied to whichever cell now holds the value, including a
                    // combo cell created above.
                    Cells[ColumnValueIndex].ReadOnly = ViewModelElement.IsReadOnly;

                    //we should force the combobox to show or hide its button 
                    DataGridViewComboBoxCell comboBox = Cells[ColumnValueIndex] as DataGridViewComboBoxCell;
                    // A read-only combo hides its drop-down button and shows grey text; an
                    // editable one shows the button and black text.
                    if (comboBox != null)
                    {
                        comboBox.DisplayStyle = ViewModelElement.IsReadOnly ? DataGridViewComboBoxDisplayStyle.Nothing : DataGridViewComboBoxDisplayStyle.DropDownButton;
                        comboBox.Style.ForeColor = ViewModelElement.IsReadOnly ? Color.Gray : Color.Black;
                    }
                    // For both cell kinds, the value cell's colours follow its read-only state:
                    // control-grey background with grey text when locked, window background with
                    // black text when editable.
                    if (Cells[ColumnValueIndex].ReadOnly)
                    {
                        Cells[ColumnValueIndex].Style.BackColor = SystemColors.Control;
                        Cells[ColumnValueIndex].Style.ForeColor = Color.Gray;
                    }
                    else
                    {
                        Cells[ColumnValueIndex].Style.BackColor = SystemColors.Window;
                        Cells[ColumnValueIndex].Style.ForeColor = Color.Black;
                    }
                    // The status icon comes from the view model's State, not from this row's
                    // ParameterState property.
                    Cells[ColStatusIndex].Value = GetStateIcon(ViewModelElement.State);
                }
                catch (Exception ex)
                {
                    // Any exception raised during the refresh is caught here and goes no further,
                    // including back to the view model that raised PropertyChanged. Cells already
                    // updated keep their new values, and the remaining steps are skipped.
                    ex.ToString();
                }
            }
        }
    }

}
