/*
 * Binds rows of an instrument status tree grid to InstrStatusGridEntryViewModel objects built by
 * the mapper class. AttachViewModelElement fills the row's cells and subscribes to
 * PropertyChanged, and every later change repaints the row through UpdateProperty on the grid's UI
 * thread. A click on a row's scan checkbox writes "1" or "0" back into its view model and copies
 * the tick to another row with the same first-column value. A RemoveNode change unhooks the row
 * and removes it from the grid. AddTo has to run before clicks are handled, because it hooks the
 * grid event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Mx80HARTGatewayGUI.DtmIntegration.Mapping;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Globalization;


namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// One mapper instance keeps InitialXml and IsInitialized across calls, so it shares the first
    /// mapped value with every view model it maps later.
    /// </summary>
    class InstrStatusGridEntryViewModelMapper : ViewModelControlMapper<ParamConfigControlXmlEntity, ControlDataInfo, InstrStatusGridEntryViewModel>
    {
        
        public string InitialXml
        {
            get;
            set;
        }

        public bool IsInitialized
        {
            get;
            set;
        }

        public override InstrStatusGridEntryViewModel CreateViewModel(ParamConfigControlXmlEntity layoutInfo)
        {
            InstrStatusGridEntryViewModel viewModel = new InstrStatusGridEntryViewModel();
            
            MapLayoutAttributes(viewModel, layoutInfo);
            return viewModel;
        }

        /// <summary>
        /// Only the first call stores controlDataInfo.Value as InitialXml; later values do not
        /// replace it. Modified is copied only when ModifiedSpecified is true, and otherwise this
        /// method leaves the view model's flag unchanged. Value is assigned after the base mapping.
        /// </summary>
        public override void MapControlData(ControlDataInfo controlDataInfo, InstrStatusGridEntryViewModel controlViewModel)
        {
            // this is done to avoid populating default values into initial page
            if (!IsInitialized)
            {
                InitialXml = controlDataInfo.Value;
                IsInitialized = true;
            }
            base.MapControlData(controlDataInfo, controlViewModel);
            if (controlDataInfo.ModifiedSpecified)
            {
                controlViewModel.Modified = controlDataInfo.Modified;
            }
            controlViewModel.Value = controlDataInfo.Value;
            controlViewModel.InitialXml = InitialXml;
        }
    }

    public class InstrStatusGridEntry : TreeGridNode, IDtmUiArea<InstrStatusGridEntryViewModel>, IDtmUiArea
    {
        #region Delegates

        /// <summary>
        /// Lets UpdateProperty post itself to the UI thread through BeginInvoke.
        /// </summary>
        private delegate void UpdatePropertyDelegate(string propertyName);

        #endregion Delegates

        #region Instance Properties

        public InstrStatusGridEntryViewModel ViewModelElement { get; private set; }
        #endregion Instance Properties

        #region Instance Methods

        public InstrStatusGridEntry() : base()
        {

        }

        public InstrStatusGridEntry(TreeGridView view)
            : base(view)
        {

        }

        /// <summary>
        /// RemoveNode is also the property name that UpdateProperty compares against to detect a
        /// removal request.
        /// </summary>
        public const string ColManufacturer = "ColManufacturer";
        public const string ColDevTypeId = "ColDevTypeId";
        public const string ColCommStatus = "ColCommStatus";
        public const string ColDevStatus = "ColDevStatus";
        public const string ColTries = "ColTries";
        public const string ColFailures = "ColFailures";
        public const string ColStatus = "ColStatus";
        public const string ColScan = "ColScan";
        public const string ColChannel = "ColChannel";
        public const string RemoveNode = "RemoveNode";
        public const string ColUniqueID = "ColUniqueID";
        /// <summary>
        /// The scan checkbox is the tenth column, which UpdateProperty writes Scan to.
        /// </summary>
        private const int ColScanIndex = 9;
        private string _defaultValue = string.Empty;
        private ParameterState _parameterState;
        /// <summary>
        /// The node subscribes to its grid's CellContentClick, so every attached entry receives
        /// every click in the grid and the handler has to filter. Calling AddTo twice adds a second
        /// subscription.
        /// </summary>
        public InstrStatusGridEntry AddTo(TreeGridView view)
        {
            view.Nodes.Add(this);
            ParentTreeGrid.CellContentClick += ParentTreeGridCellContentClick;
            return this;
        }

        /// <summary>
        /// Every subscribed entry runs this handler, but only the entry whose view model Tag
        /// matches the current node's Tag acts, and only for clicks in the scan column.
        /// EditedFormattedValue is read because the checkbox value is not yet committed when
        /// CellContentClick fires.
        /// </summary>
        private void ParentTreeGridCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (ParentTreeGrid != null && ParentTreeGrid.CurrentNode != null)
            {
                InstrStatusGridEntry instrStatusGridEntry = (ParentTreeGrid.CurrentNode as InstrStatusGridEntry);
                if (ViewModelElement != null && e.ColumnIndex == ColScanIndex && instrStatusGridEntry != null && instrStatusGridEntry.ViewModelElement.Tag == ViewModelElement.Tag)
                {
                    var isChecked=instrStatusGridEntry.Cells[ColScanIndex].EditedFormattedValue;
                    var baseAddress = instrStatusGridEntry.Cells[0].Value as string;
                    // The new tick is copied to the first other row whose column 0 holds the same
                    // text. For example, ticking a row with channel "3" also ticks another channel
                    // "3" row, and the break stops after that one match.
                    foreach (DataGridViewRow row in ParentTreeGrid.Rows)
                    {
                        if (instrStatusGridEntry != row)
                        {
                            if (String.Equals(row.Cells[0].Value as string, baseAddress))
                            {
                                row.Cells[ColScanIndex].Value = isChecked;
                                
                                break;
                            }
                        }
                    }
                    if (isChecked != null)
                    {
                        ViewModelElement.Scan = (bool)isChecked;
                        this.ViewModelElement.Modified = true;
                        // A tick is stored as "1" and a cleared box as "0", formatted with the
                        // invariant culture.
                        this.ViewModelElement.ApplyValueFromString(((bool)isChecked ? 1:0).ToString(CultureInfo.InvariantCulture));
                    }
                }

            }
        }

        /// <summary>
        /// Same subscription as the grid overload, for a node added under another node.
        /// </summary>
        public InstrStatusGridEntry AddTo(TreeGridNode node)
        {
            node.Nodes.Add(this);
            ParentTreeGrid.CellContentClick += ParentTreeGridCellContentClick;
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
            get
            {
                return _defaultValue;
            }

            set
            {
                _defaultValue = value;
            }
        }

        /// <summary>
        /// Unsubscribing before clearing stops the old view model from repainting this row, and a
        /// second call does nothing.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (ViewModelElement != null)
            {
                ViewModelElement.PropertyChanged -= HandleViewModelElementPropertyChanged;
                ViewModelElement = null;
            }
        }

        /// <summary>
        /// Releasing first prevents a double subscription when a row is rebound.
        /// UpdateProperty(null) fills every cell before the handler is attached, and a null name
        /// can never match RemoveNode.
        /// </summary>
        public void AttachViewModelElement(InstrStatusGridEntryViewModel viewModelElement)
        {
            if (viewModelElement == null) { throw new ArgumentNullException("viewModelElement"); }

            ReleaseViewModelElement();

            ViewModelElement = viewModelElement;
            UpdateProperty(null);
            ViewModelElement.PropertyChanged += HandleViewModelElementPropertyChanged;
        }

        private void HandleViewModelElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Apart from the RemoveNode check, propertyName is ignored, so each change rewrites every
        /// cell whose view model value is non-null. Calls from other threads are posted
        /// asynchronously and return at once. Any exception is only traced.
        /// </summary>
        private void UpdateProperty(String propertyName)
        {
            try
            {
                if (ParentTreeGrid.InvokeRequired)
                {
                    ParentTreeGrid.BeginInvoke(
                        new UpdatePropertyDelegate(UpdateProperty),
                        new object[] { propertyName });
                }
                else
                {
                    // Removal also unhooks the click handler and the view model, so the removed row
                    // stops reacting to grid clicks and to later changes.
                    if (propertyName != null && propertyName.Equals(RemoveNode)&&ViewModelElement.RemoveNode)
                    {
                        ParentTreeGrid.CellContentClick-=ParentTreeGridCellContentClick;
                        ReleaseViewModelElement();
                        ParentTreeGrid.Nodes.Remove(this);
                        return;
                    }
                    // Cell columns: 0 channel, 1 manufacturer, 2 device type, 3 unique ID, 4 comm
                    // status, 5 device status, 6 tries, 7 failures, 8 status, 9 scan. A null
                    // property leaves its cell's previous content.
                    if (ViewModelElement.Channel != null)
                        Cells[0].Value = ViewModelElement.Channel;
                    if (ViewModelElement.Manufacturer != null)
                        Cells[1].Value = ViewModelElement.Manufacturer;
                    if (ViewModelElement.DeviceTypeID != null)
                        Cells[2].Value = ViewModelElement.DeviceTypeID;
                    if (ViewModelElement.UniqueID != null)
                        Cells[3].Value = ViewModelElement.UniqueID;
                    if (ViewModelElement.Tries != null)
                        Cells[6].Value = ViewModelElement.Tries;
                    if (ViewModelElement.Failures != null)
                        Cells[7].Value = ViewModelElement.Failures;
                    if (ViewModelElement.CommStatus != null)
                        Cells[4].Value = ViewModelElement.CommStatus;
                    if (ViewModelElement.DeviceStatus != null)
                        Cells[5].Value = ViewModelElement.DeviceStatus;
                    if (ViewModelElement.Status != null)
                    {
                        // The three listed codes are shown as resource texts; any other status is
                        // shown as its raw string. Code "32" also blanks the two status cells.
                        if (ViewModelElement.Status.Equals("8"))
                            Cells[8].Value = Properties.Resources.MessageMisMatch;
                        else if (ViewModelElement.Status.Equals("16"))
                            Cells[8].Value = Properties.Resources.MessageAppeared;
                        else if (ViewModelElement.Status.Equals("32"))
                        {
                            Cells[8].Value = Properties.Resources.MessageDisAppeared;
                            Cells[4].Value = string.Empty;
                            Cells[5].Value = string.Empty;
                        }
                        else
                            Cells[8].Value = ViewModelElement.Status;
                    }
                    // The scan cell is refreshed only when DeviceStatus is non-null, not when Scan
                    // is.
                    if (ViewModelElement.DeviceStatus != null)
                        Cells[ColScanIndex].Value = ViewModelElement.Scan;
                    if (ViewModelElement.IsDuplicate != null)
                    {
                        // "14" turns the row red and sets a tooltip on all ten cells. Any other
                        // non-null value restores the window color and clears the tooltips, and
                        // null leaves the current styling as it is.
                        if (ViewModelElement.IsDuplicate.Equals("14"))
                        {
                            DefaultCellStyle.BackColor = Color.Red;
                            for (int index = 0; index < 10; index++)
                            {
                                Cells[index].ToolTipText=Properties.Resources.DuplicaeDeviceID;
                            }
                        }
                        else
                        {
                            DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                            for (int index = 0; index < 10; index++)
                            {
                                Cells[index].ToolTipText = null;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        private void DispatchValue()
        {
            if (ViewModelElement != null)
            {
                ViewModelElement.ApplyValueFromString(null);
            }
        }

        #endregion Instance Methods
    }
}
