/*
 * Binds one tree-grid row to a ParamConfigGridEntryViewModel in both directions.
 * AttachViewModelElement fills the row's cells from the view model and then follows its
 * PropertyChanged events through UpdateProperty, which renders the name, label, value, read-only
 * styling and a state icon. AddTo places the row in a grid or under another node and hooks the
 * grid's CellEndEdit event. Edits then flow back through ParentTreeGridCellEndEdit, which turns
 * combo-box text into stored codes, validates the value and dispatches it. Tags ending in _Enable
 * or _FallBackMode get combo-box cells whose resource text stands for numeric codes in
 * ConfigValue.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Helpers;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views
{
  /// <summary>
  /// Row in the ParamConfigView's TreeGridView
  /// </summary>
    public class ParamConfigGridEntry : TreeGridNode, IDtmUiArea<ParamConfigGridEntryViewModel>
    {
        #region Constants

        /// <summary>
        /// Public column names for the code that builds the grid; this class itself addresses cells
        /// by the private indices below, so the grid's columns must run in the order data item,
        /// status, config value, user label.
        /// </summary>
        public const string ColumnDataItem = "ColDataItemName";
        public const string ColumnUserDefinedLabel = "ColUserDefLabel";
        public const string ColumnConfigValue = "ColConfigValue";
        public const string ColStatus = "ColStatus";
        private const int ColumnDataItemIndex = 0;
        private const int ColumnUserDefinedLabelIndex = 3;
        private const int ColumnConfigValueIndex = 2;
        private const int ColStatusIndex = 1;

        #endregion

        #region Fields

        /// <summary>
        /// Plain backing store for ParameterState; the status icon is drawn from
        /// ViewModelElement.State, not from this field.
        /// </summary>
        private ParameterState _parameterState;

        #endregion

        #region Properties
        /// <summary>
        /// Set by AttachViewModelElement and cleared by ReleaseViewModelElement; the edit handler
        /// and UpdateProperty dereference it directly, so a view model must be attached before
        /// either runs.
        /// </summary>
        public ParamConfigGridEntryViewModel ViewModelElement { get; private set; }
        #endregion

        #region IParamConfigEntry Members

        /// <summary>
        /// Starts as an empty string rather than null, so DefaultValue never returns null unless a
        /// caller assigns null.
        /// </summary>
        private string _defaultValue=string.Empty;

        #endregion

        #region Constructors

        public ParamConfigGridEntry()
        {
        }

        public ParamConfigGridEntry(TreeGridView view) : base(view)
        {
            
        }

        /// <summary>
        /// The node is added first so that ParentTreeGrid refers to the grid it now belongs to;
        /// only then is the edit handler hooked to that grid.
        /// </summary>
        public ParamConfigGridEntry AddTo(TreeGridView view)
        {
            view.Nodes.Add(this);
            // register as eventhandler for cell edit
            this.ParentTreeGrid.CellEndEdit += new DataGridViewCellEventHandler(
              ParentTreeGridCellEndEdit);
            // for assignment chaining purpose
            return this;
        }

        // Handles cell-edit event of parent grid
        private void ParentTreeGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        // Every row hooked through AddTo receives every CellEndEdit of the grid, so each handler
        // first checks that the grid's current row carries the same Tag as its own view model and
        // ignores the event otherwise.
        var node =
            ParentTreeGrid.CurrentNode as ParamConfigGridEntry;

                if (node != null &&
                    node.ViewModelElement.Tag == this.ViewModelElement.Tag)
                { 
                // Acts only when the label or value text in the grid differs from the view model,
                // so ending an edit without a change writes nothing; both kinds of edit share this
                // branch, which is why the label is copied either way.
                if (
                  // edit user defined label
                  (this.ViewModelElement.UserDefinedLabel !=
                    (ParentTreeGrid.CurrentNode.Cells[ColumnUserDefinedLabelIndex].Value
                    as string)
                  // or edit setting value
                  || this.ViewModelElement.ConfigValue !=
                    (ParentTreeGrid.CurrentNode.Cells[ColumnConfigValueIndex].Value
                      as string)))
                {
                    // retrieve new user defined labels from grid
                    this.ViewModelElement.UserDefinedLabel =
                      ParentTreeGrid.CurrentNode.Cells[ColumnUserDefinedLabelIndex].Value
                      as string;
                    
                    // Combo text is stored as a code: the ENABLE resource text becomes "1", and
                    // any other text becomes "0".
                    if(ViewModelElement.Tag.EndsWith("_Enable"))
                    {
                        var enable = ParentTreeGrid.CurrentNode.Cells[ColumnConfigValueIndex].Value as string;
                        if(enable.Equals(Resources.ENABLE))
                            ViewModelElement.ConfigValue = "1";
                        else
                            ViewModelElement.ConfigValue = "0";
                    }
                    else if(ViewModelElement.Tag.EndsWith("_FallBackMode"))
                    {
                        // SET_TO_0, HOLD_LAST_VALUE and NOT_A_NUMBER map to "0", "1" and "2"; text
                        // that matches none of them leaves ConfigValue as it was.
                        var fallback = ParentTreeGrid.CurrentNode.Cells[ColumnConfigValueIndex].Value as string;
                        if(fallback.Equals(Resources.SET_TO_0))
                            ViewModelElement.ConfigValue = "0";
                        else if(fallback.Equals(Resources.HOLD_LAST_VALUE))
                            ViewModelElement.ConfigValue = "1";
                        else if(fallback.Equals(Resources.NOT_A_NUMBER))
                            ViewModelElement.ConfigValue = "2";
                    }
                    else
                        this.ViewModelElement.ConfigValue =
                      ParentTreeGrid.CurrentNode.Cells[ColumnConfigValueIndex].Value
                      as string;
                    // for validation purpose
                    if (ViewModelElement.Validate(ViewModelElement.Tag, ViewModelElement.ConfigValue))
                    {
                      int result;
                      // When the cell text is digits only, it is stored as a normalized integer,
                      // e.g. "0042" becomes "42". NumberStyles.None allows no sign, spaces or
                      // separators, so text such as "-5" or " 42" fails to parse and keeps the
                      // value set above.
                      if (Int32.TryParse(ParentTreeGrid.CurrentNode.Cells[ColumnConfigValueIndex].Value
                      as string, NumberStyles.None, null, out result))
                        this.ViewModelElement.ConfigValue = result.ToString();
                      
                        // Only a value that passed validation is marked modified and pushed on.
                        ViewModelElement.Modified = true;
                        DispatchValue();
                    }
                    else
                    {
                        // An invalid value stays in ConfigValue but is flagged; Modified is left
                        // as it was and nothing is dispatched.
                        ViewModelElement.Valid = false;
                    }
                }
                }
        }

        /// Add to TreeGridNode 
        public ParamConfigGridEntry AddTo(TreeGridNode node)
        {
            // Same sequence as the grid overload, but the row is nested as a child of the given
            // node.
            node.Nodes.Add(this);
            this.ParentTreeGrid.CellEndEdit += new DataGridViewCellEventHandler(
              ParentTreeGridCellEndEdit);
            // for assignment chaining purpose
            return this;
        }
        #endregion


        #region IParamConfigEntry Members

        /// <summary>
        /// Stores and returns the field as given, with no check or side effect.
        /// </summary>
        public ParameterState ParameterState
        {
            get { return _parameterState; }
            set { _parameterState = value; }
        }

        /// <summary>
        /// Stores and returns the value as given; nothing else in this class reads it.
        /// </summary>
        public string DefaultValue
        {
            get { return _defaultValue; }
            set
            {
                _defaultValue = value;
            }
        }

        #endregion

        /// Return corresponding bitmap, e.g image to display in 
        /// user interface, based on the state of 
        /// the parameter.
        private Bitmap GetStateIcon(ParameterState state)
        {
            // Starts from Transparent so that a state not listed in the switch shows no visible
            // icon. Each case pairs a state with an icon as written, e.g. Suspicious shows Dynamic
            // and Growing shows Insecure.
            var result = ImageLibrary.Instance.Transparent;
            switch (state)
            {
                case ParameterState.Default:
                    result = ImageLibrary.Instance.Transparent;
                    break;
                case ParameterState.Modified:
                    result = ImageLibrary.Instance.Modified;
                    break;
                case ParameterState.Invalid:
                    result = ImageLibrary.Instance.Invalid;
                    break;
                case ParameterState.Suspicious:
                    result = ImageLibrary.Instance.Dynamic;
                    break;
                case ParameterState.Growing:
                    result = ImageLibrary.Instance.Insecure;
                    break;
            }
            return result;
        }

        #region IDtmUiArea<ParamConfigGridEntryViewModel> Members

        public void ReleaseViewModelElement()
        {
            // Detaching the handler keeps the old view model from updating this row after it has
            // been replaced; when no view model is attached, the call does nothing.
            if (null != ViewModelElement)
            {
                ViewModelElement.PropertyChanged -=
                  HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        public void AttachViewModelElement(ParamConfigGridEntryViewModel viewModelElement)
        {
            // A null view model is rejected before anything changes, so a failed attach leaves the
            // current binding in place.
            if (null == viewModelElement)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            //  First release old ViewModel
            ReleaseViewModelElement();
            // Assign new ViewModel
            ViewModelElement = viewModelElement;
            // show properties like value, data type, label
            // of parameter represented by ViewModel to
            // user interface control 
            UpdateProperty(null);
            // Subscribes only after the initial render, so that every later property change
            // triggers a refresh.
            viewModelElement.PropertyChanged +=
              HandleViewModelElementPropertyChanged;
        }

        // Show updated view of a ViewModel based on
        // its notifyable properties in user interface
        // control.
        private void HandleViewModelElementPropertyChanged(
          object sender, PropertyChangedEventArgs e)
        {
          // Forwards the property name; only "Parent" suppresses the refresh, and any other name
          // redraws the whole row.
          UpdateProperty(e.PropertyName);
        }

        // Update fields in user interface based on
        // changed ViewModel properties.
        private void UpdateProperty(string propertyName)
        {
          // update of "parent" part of hieararchical columns
          if (propertyName == null || !propertyName.Equals("Parent"))
          {
            // Any exception while rendering, for instance a null Tag reaching EndsWith, is written
            // to Trace and skips the rest of the update, so the row can stay partly updated.
            try
            {
              // Known English data item names are shown as resource strings; any other name leaves
              // the first cell unchanged.
              if (ViewModelElement.DataItemName != null)
              {
                if (ViewModelElement.DataItemName.Equals("CH-Enable"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CH_ENABLE;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 0"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_0;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 1"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_1;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 2"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_2;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 3"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_3;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 4"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_4;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 5"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_5;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 6"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_6;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 7"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_7;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 0 Setting"))
                {
                  Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_0_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 1 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_1_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 2 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_2_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 3 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_3_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 4 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_4_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 5 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_5_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 6 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_6_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Channel 7 Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.CHANNEL_7_SETTING;
                }
                else if (ViewModelElement.DataItemName.Equals("Number Of Preambles"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.NUM_OF_PREAMBLES;
                }
                else if (ViewModelElement.DataItemName.Equals("FallBack Mode Setting"))
                {
                   Cells[ColumnDataItemIndex].Value = Resources.FALLBACK_SETTING;
                }
              }
            // A null label keeps whatever text the cell already shows.
            if (ViewModelElement.UserDefinedLabel != null)
            {
              Cells[ColumnUserDefinedLabelIndex].Value =
                ViewModelElement.UserDefinedLabel;
            }
            
            if (ViewModelElement.Tag.EndsWith("_Enable"))
            {
                // The plain cell is swapped for a combo box only once; later updates find the
                // combo already in place and only set its value.
                if (!(Cells[ColumnConfigValueIndex] is DataGridViewComboBoxCell))
                {
                    DataGridViewComboBoxCell enableCombo = new DataGridViewComboBoxCell();
                    string[] enableValues = new string[]
                        {
                            Resources.ENABLE,
                            Resources.DISABLE
                        };
                    enableCombo.Items.AddRange(enableValues);
                    Cells[ColumnConfigValueIndex] = enableCombo;
                }

                // Shows ENABLE only for the code "1"; null or any other code shows DISABLE,
                // matching the "0" the edit handler stores for non-ENABLE text.
                if (ViewModelElement.ConfigValue != null && ViewModelElement.ConfigValue.Equals("1"))
                    Cells[ColumnConfigValueIndex].Value = Resources.ENABLE;
                else
                    Cells[ColumnConfigValueIndex].Value = Resources.DISABLE;
            }
            else if (ViewModelElement.Tag.EndsWith("_FallBackMode"))
            {
                if (!(Cells[ColumnConfigValueIndex] is DataGridViewComboBoxCell))
                {
                    DataGridViewComboBoxCell fallbackCombo = new DataGridViewComboBoxCell();
                    string[] fallbackValues = new string[]
                        {
                            Resources.SET_TO_0,
                            Resources.HOLD_LAST_VALUE,
                            Resources.NOT_A_NUMBER
                        };
                    fallbackCombo.Items.AddRange(fallbackValues);
                    Cells[ColumnConfigValueIndex] = fallbackCombo;
                }
                // Codes "0", "1" and "2" are turned back into their combo text; any other value,
                // including null, leaves the displayed text unchanged.
                if (ViewModelElement.ConfigValue != null && ViewModelElement.ConfigValue.Equals("0"))
                    Cells[ColumnConfigValueIndex].Value = Resources.SET_TO_0;
                else if (ViewModelElement.ConfigValue != null && ViewModelElement.ConfigValue.Equals("1"))
                    Cells[ColumnConfigValueIndex].Value = Resources.HOLD_LAST_VALUE;
                else if (ViewModelElement.ConfigValue != null && ViewModelElement.ConfigValue.Equals("2"))
                    Cells[ColumnConfigValueIndex].Value = Resources.NOT_A_NUMBER;
            }
            else if (ViewModelElement.ConfigValue != null)
            {
                // For all other tags the raw ConfigValue text is shown, and a null value keeps the
                // previous cell text.
                Cells[ColumnConfigValueIndex].Value =
                    ViewModelElement.ConfigValue;
            }

            Cells[ColumnConfigValueIndex].ReadOnly =
              ViewModelElement.IsReadOnly;

            // Read-only combo cells hide their drop-down button and show gray text, so they cannot
            // be opened.
            var config = Cells[ColumnConfigValueIndex] as DataGridViewComboBoxCell;
            if (config != null)
            {
                config.DisplayStyle = ViewModelElement.IsReadOnly 
                    ? DataGridViewComboBoxDisplayStyle.Nothing 
                    : DataGridViewComboBoxDisplayStyle.DropDownButton;

                config.Style.ForeColor = ViewModelElement.IsReadOnly
                                        ? System.Drawing.Color.Gray 
                                        : System.Drawing.Color.Black;
            }

            // Read-only cells of any type get the control background and gray text; editable cells
            // get the window background and black text.
            if (Cells[ColumnConfigValueIndex].ReadOnly == true)
            {
                Cells[ColumnConfigValueIndex].Style.BackColor =
                  System.Drawing.SystemColors.Control;
                // greyed out in order to demonstrate range
                Cells[ColumnConfigValueIndex].Style.ForeColor =
                    System.Drawing.Color.Gray;
            }
            else
            {
                Cells[ColumnConfigValueIndex].Style.BackColor =
                  System.Drawing.SystemColors.Window;
                Cells[ColumnConfigValueIndex].Style.ForeColor =
                    System.Drawing.Color.Black;
            }
            // The status column shows an icon derived from the view model's state, refreshed on
            // every update.
            Cells[ColStatusIndex].Value = GetStateIcon(
              ViewModelElement.State);
            }
            catch(Exception ex)
            {
              Trace.WriteLine(ex.Message);
            }

          }
        }

        // dispatch new value in order to propagate it
        // to other layers and/or connected devices.
        private void DispatchValue()
        {
            if (null != ViewModelElement)
            {
                // Passes null rather than the cell text; by this point the edit handler has
                // already written the new value to ConfigValue.
                ViewModelElement.ApplyValueFromString(null);
            }
        }

        #endregion

    }
}
