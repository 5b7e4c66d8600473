using System;
using System.Windows.Forms;
using System.ComponentModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.DtmIntegration;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;

namespace Mx80HARTGatewayGUI.Views.HostCommunicationStatus
{
    /// <summary>
    /// Controls that represents status info of HART host communication.
    /// </summary>
    public partial class HostCommunicationStatusControl :
        ApplicationView, IDtmUiArea<HostCommunicationStatusControlViewModel>
    {
       /// <summary>
       /// Holds the view model of the reset counters button once it is attached; nothing else in
       /// this class reads it.
       /// </summary>
       private ButtonControlViewModel _resetBtnViewModel;

        /// <summary>
        /// Gets the view model element that this UI element is attached to.
        /// </summary>
        public HostCommunicationStatusControlViewModel ViewModelElement { get; private set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="HostCommunicationStatusControl"/> class.
        /// </summary>
        public HostCommunicationStatusControl()
        {
            InitializeComponent();
            // Fill docking makes the panel take up the whole of its host area, whatever its
            // designer size.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Releases the attached view model element, without discarding this UI element.
        /// Typically, AttachViewModelElement() will be called again after ReleaseViewModelElement().
        /// This allows e.g. a FdtTabPage to be reused to display another channel or device.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            if (this.ViewModelElement != null)
            {

                // Unsubscribing before ViewModelElement is cleared keeps an old view model from
                // calling back into this reused control.
                this.ViewModelElement.PropertyChanged -= this.HandleViewModelPropertyChanged;

                // Detach all the CVMs:
                DtmUiViewModel dtmRootViewModel = this.ViewModelElement.Parent.Parent as DtmUiViewModel;
                if (dtmRootViewModel != null)
                {
                    // The status area outlives this panel, so the handler added in
                    // AttachViewModelElement has to be removed here or the panel stays referenced
                    // and keeps getting connection changes.
                    dtmRootViewModel.StatusArea.PropertyChanged -= this.StatusAreaPropertyChanged;
                }

                if (ViewModelElement.Controls != null)
                {
                    foreach (ControlViewModel controlViewModel in ViewModelElement.Controls)
                    {
                        // Child controls are released only for the tags present in the current
                        // Controls list, matching exactly what AttachControlViewModels attached.
                        if (controlViewModel.Tag == "TAG_NoOfCmds")
                        {
                            this.fdtTxtCntrlNoCmds.ReleaseViewModelElement();
                        }
                        if (controlViewModel.Tag == "TAG_NoOfReplies")
                        {
                            this.fdtTxtCntrlNoReplies.ReleaseViewModelElement();
                        }

                        if (controlViewModel.Tag == "TAG_ONoOfBursts")
                        {
                            this.fdtTxtCntrlONoBursts.ReleaseViewModelElement();
                        }
                        if (controlViewModel.Tag == "TAG_ONoOfCmds")
                        {
                            this.fdtTxtCntrlONoCmds.ReleaseViewModelElement();
                        }
                        if (controlViewModel.Tag == "TAG_ResetCounters")
                        {
                            this.fdtButtonControl.ReleaseViewModelElement();
                        }

                    }
                }

                // Clearing the reference makes a second call a no-op, so Dispose can safely call
                // this after an explicit release.
                this.ViewModelElement = null;
            }
        }

        /// <summary>
        /// Releases unmanaged resources and optionally releases managed resources
        /// </summary>
        /// <param name="disposing">
        ///   true to release both managed and unmanaged resources; false to release unmanaged resources only.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The view model is released first, so the event unsubscriptions happen even when
            // disposing is false.
            this.ReleaseViewModelElement();

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region IDtmUiArea<HostCommunicationStatusControlViewModel> Members

        /// <summary>
        /// Connects this UI element to a view model element.
        /// Typically, UI elements are long-lived and are reused for multiple view model element instances.
        /// For example, an FdtTabPage is displayed for each selected device.
        /// </summary>
        /// <param name="viewModelElement">The view model element to connect this UI element with.</param>
        public void AttachViewModelElement(HostCommunicationStatusControlViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                // A null argument is rejected before the current view model is released, so a bad
                // call leaves the present binding intact.
                throw new ArgumentNullException("viewModelElement");
            }

            // Detaches from prior view model element, if present:
            this.ReleaseViewModelElement();

            // Attach to the new view model element:
            base.AttachViewModelElement(viewModelElement);
            this.ViewModelElement = viewModelElement;
            // Child controls are attached before the status area subscription, so the reset button
            // is bound before its enabled state is set.
            this.AttachControlViewModels();
            // subscribe to events of the plugin status area
            DtmUiViewModel dtmRootViewModel = this.ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (dtmRootViewModel != null)
            {
                dtmRootViewModel.StatusArea.PropertyChanged += new PropertyChangedEventHandler(this.StatusAreaPropertyChanged);
                // The current state is read once here because PropertyChanged only reports later
                // changes; without this the button would keep its old state until the first
                // connection change.
                ConnectionState state = dtmRootViewModel.StatusArea.ConnectionState;

                // Disable the reset button if we're not connected to the device
                if (state == ConnectionState.Online)
                {
                    // The reset button is enabled only while the DTM is online; every other
                    // connection state disables it.
                    this.fdtButtonControl.Enabled = true;
                }
                else
                {
                    this.fdtButtonControl.Enabled = false;
                }
            }
        }

        /// <summary>
        /// This runs on any status area property change, not just ConnectionState, so it recomputes
        /// the button state each time; that is harmless because the result depends only on the
        /// current state.
        /// </summary>
        private void StatusAreaPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // This assumes ViewModelElement is still set; it relies on ReleaseViewModelElement
            // removing this handler before the reference is cleared.
            DtmUiViewModel dtmRootViewModel = this.ViewModelElement.Parent.Parent as DtmUiViewModel;
            if (dtmRootViewModel != null)
            {
                ConnectionState state = dtmRootViewModel.StatusArea.ConnectionState;

                // Disable the reset button if we're not connected to the device
                if (state == ConnectionState.Online)
                {
                    this.fdtButtonControl.Enabled = true;
                }
                else
                {
                    this.fdtButtonControl.Enabled = false;
                }
            }
        }



        #endregion

        /// <summary>
        /// Handles the PropertyChanged event of the view model element that this UI element is attached to.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">A <see cref="T:System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // UpdateProperty is empty, so view model property changes currently have no visible
            // effect on this panel.
            this.UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates the property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
        }

        /// <summary>
        /// Attaches the control view models.
        /// </summary>
        private void AttachControlViewModels()
        {
            // Each child gets the application view before its view model is attached.
            fdtTxtCntrlNoCmds.SetApplicationView(this);
            fdtTxtCntrlNoReplies.SetApplicationView(this);
            fdtTxtCntrlONoBursts.SetApplicationView(this);
            fdtTxtCntrlONoCmds.SetApplicationView(this);
            fdtButtonControl.SetApplicationView(this);
            if (this.ViewModelElement.Controls != null)
            {
                foreach (ControlViewModel controlViewModel in ViewModelElement.Controls)
                {
                    // The tags are matched by exact string; a tag that matches none of these
                    // leaves its control unbound.
                    if (controlViewModel.Tag == "TAG_NoOfCmds")
                    {
                        this.fdtTxtCntrlNoCmds.AttachViewModelElement(controlViewModel as TextControlViewModel);
                    }
                    if (controlViewModel.Tag == "TAG_NoOfReplies")
                    {
                        this.fdtTxtCntrlNoReplies.AttachViewModelElement(controlViewModel as TextControlViewModel);

                    }

                    if (controlViewModel.Tag == "TAG_ONoOfBursts")
                    {
                        this.fdtTxtCntrlONoBursts.AttachViewModelElement(controlViewModel as TextControlViewModel);
                    }
                    if (controlViewModel.Tag == "TAG_ONoOfCmds")
                    {
                        this.fdtTxtCntrlONoCmds.AttachViewModelElement(controlViewModel as TextControlViewModel);
                    }
                    if (controlViewModel.Tag == "TAG_ResetCounters")
                    {
                        this.fdtButtonControl.AttachViewModelElement(controlViewModel as ButtonControlViewModel);
                        // If the tagged entry is not a ButtonControlViewModel, the cast yields
                        // null and both the button binding and this field get null.
                        _resetBtnViewModel = controlViewModel as ButtonControlViewModel;
                    }

                }
            }
        }

    }
}
