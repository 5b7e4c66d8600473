using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using MmSoftware.DtmManager.DtmUi.ViewModel;
    using MmSoftware.DtmManager.DtmUi.WinFormsControls;

    /// <summary>
    /// Grid row with the parameter name in cell 0 and channels 0 to 7 in cells 1 to 8.
    /// </summary>
    public class InstrValuesGridEntry : TreeGridNode, IDtmUiArea<InstrValuesGridEntryViewModel>
    {
        /// <summary>
        /// Constant for the column holding the name of the wire argument
        /// </summary>
        public const string ColParam = "ColParam";

        /// <summary>
        /// Constant for the column holding the parameter value 
        /// </summary>
        public const string ColChannel0 = "ColChannel0";
        /// <summary>
        /// Channel N lives in cell N+1, so ColChannel7 maps to Cells[8].
        /// </summary>
        public const string ColChannel1 = "ColChannel1";
        public const string ColChannel2 = "ColChannel2";
        public const string ColChannel3 = "ColChannel3";
        public const string ColChannel4 = "ColChannel4";
        public const string ColChannel5 = "ColChannel5";
        public const string ColChannel6 = "ColChannel6";
        public const string ColChannel7 = "ColChannel7";
        

        /// <summary>
        /// Constant for the "RemoveNode" node action
        /// </summary>
        public const string RemoveNode = "RemoveNode";

        /// <summary>
        /// Not referenced by the methods shown here.
        /// </summary>
        private const int ColScanIndex = 3;

        
       
        /// <summary>
        /// Gets or sets the view model element for this area
        /// </summary>
        public InstrValuesGridEntryViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Gets or sets the current parameter state
        /// </summary>
        private ParameterState _parameterState;

        /// <summary>
        /// Gets or sets the default value as string.
        /// </summary>
        [Obfuscation(Exclude = true)]
        private string _defaultValue = string.Empty;

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrValuesGridEntry"/> class.
        /// Constructor for designer
        /// </summary>
        public InstrValuesGridEntry()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstrValuesGridEntry"/> class.
        /// Constructor for factory
        /// </summary>
        /// <param name="view">The grid which will contain this entry</param>
        public InstrValuesGridEntry(TreeGridView view) : base(view)
        {
        }

        #endregion

        #region public operations

        /// <summary>
        /// Returns this so creation and insertion can be chained.
        /// </summary>
        public InstrValuesGridEntry AddTo(TreeGridView view)
        {
            view.Nodes.Add(this);

            return this;
        }

        public InstrValuesGridEntry AddTo(TreeGridNode node)
        {
            node.Nodes.Add(this);

            return this;
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the current parameter state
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
        /// Gets or sets the default value as string.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
            set
            {
                _defaultValue = value;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Detaches a formerly attached view model element from this entry
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // Unsubscribing prevents a released view model from keeping this row alive or updating
            // it later.
            if (this.ViewModelElement != null)
            {
                // Detach event handler
                this.ViewModelElement.PropertyChanged -= this.HandleViewModelElementPropertyChanged;

                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Attach a view model element to this entry
        /// The tree is updated based on a set of properties within the elements view model
        /// </summary>
        /// <param name="viewModelElement">The view model element that should be attached to this entry</param>
        public void AttachViewModelElement(InstrValuesGridEntryViewModel viewModelElement)
        {
            // Null is rejected because UpdateProperty dereferences the view model without a check.
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");
            }
            // Detach view model element from previous element
            ReleaseViewModelElement();
            // Store the attached parameter item
            this.ViewModelElement = viewModelElement;

            // Update the control with the current state of the parameter
            UpdateProperty(null);

            //Attach
            this.ViewModelElement.PropertyChanged += this.HandleViewModelElementPropertyChanged;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Handles changes within the ViewModel. This handling mechanism makes it possible to not only change the UI by User Input.
        /// </summary>
        /// <param name="sender">Sender Object (ParameterItemViewModel)</param>
        /// <param name="e">PropertyChangedEventArtgs with a PropertyName</param>
        private void HandleViewModelElementPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every property change refreshes all cells, whichever property actually changed.
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// A null name means a full refresh, as done on attach; the "RemoveNode" name also takes
        /// the row out of its grid.
        /// </summary>
        private void UpdateProperty(string propertyName)
        {
            try
            {
                // After removal, execution still continues and refreshes the cells of the detached
                // row.
                if (propertyName != null && propertyName.Equals(RemoveNode))
                {
                    this.ParentTreeGrid.Nodes.Remove(this);
                }
                // Null values are skipped, so a cell keeps its previous content instead of being
                // cleared.
                if (ViewModelElement.ParamName != null)
                    Cells[0].Value = ViewModelElement.ParamName;
                if (ViewModelElement.Channel0 !=null)
                    Cells[1].Value = ViewModelElement.Channel0;
                if (ViewModelElement.Channel1 != null)
                    Cells[2].Value = ViewModelElement.Channel1;
                if (ViewModelElement.Channel2 != null)
                    Cells[3].Value = ViewModelElement.Channel2;
                if (ViewModelElement.Channel3 != null)
                    Cells[4].Value = ViewModelElement.Channel3;
                if (ViewModelElement.Channel4 != null)
                    Cells[5].Value = ViewModelElement.Channel4;
                if (ViewModelElement.Channel5 != null)
                    Cells[6].Value = ViewModelElement.Channel5;
                if (ViewModelElement.Channel6 != null)
                    Cells[7].Value = ViewModelElement.Channel6;
                if (ViewModelElement.Channel7 != null)
                    Cells[8].Value = ViewModelElement.Channel7;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing parent grid or cell, is only traced, so one bad
                // row does not stop the rest of the UI.
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// DispatchValue to Server by triggerint value Changed (invoke setter)
        /// </summary>
        private void DispatchValue()
        {
            // Does nothing when no view model is attached.
            if (this.ViewModelElement != null)
            {
                this.ViewModelElement.ApplyValueFromString(null);
            }
        }

        #endregion
    }
}
