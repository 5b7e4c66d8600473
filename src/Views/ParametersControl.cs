using System;
using System.Windows.Forms;
using System.ComponentModel;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.DtmIntegration;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using MmSoftware.DtmManager.DtmUi.Resources;


namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// UI element that displays a device's parameters.
    /// </summary>
    public partial class ParametersControl : ApplicationView, IDtmUiArea<ParametersControlViewModel>
    {

        /// <summary>
        /// Gets the view model element that this UI element is attached to.
        /// </summary>
        public ParametersControlViewModel ViewModelElement { get; private set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="ParametersControl"/> class.
        /// </summary>
        public ParametersControl()
        {
            InitializeComponent();

			// The message labels are filled from project resources at construction, independent of
			// any attached view model.
			MsgWnd1.Text = Mx80HARTGatewayGUI.Properties.Resources.MsgWnd_Perform;

            MsgWnd2.Text = Mx80HARTGatewayGUI.Properties.Resources.TransferFDR;


            // Fill docking makes the panel take the whole host area, overriding its designer size.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Releases unmanaged resources and optionally releases managed resources
        /// </summary>
        /// <param name="disposing">
        ///   true to release both managed and unmanaged resources; false to release unmanaged resources only.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The view model is released before the designer components are disposed, so event
            // handlers are detached even when disposing is false.
            this.ReleaseViewModelElement();

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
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
                // Unsubscribing before ViewModelElement is cleared stops an old view model from
                // driving this reused control.
                this.ViewModelElement.PropertyChanged -= this.HandleViewModelPropertyChanged;

                if (ViewModelElement.Controls != null)
                {
                    foreach (ControlViewModel controlViewModel in ViewModelElement.Controls)
                    {
                        // Only the two known tags are released, mirroring AttachControlViewModels;
                        // entries with any other tag are ignored.
                        if (controlViewModel.Tag == "TAG_ParamConfig")
                        {
                            this.paramConfigControl.ReleaseViewModelElement();
                        }
                        else if (controlViewModel.Tag == "TAG_BtnRestoreParamConfig")
                        {
                            this.fdtBtnCtlRestore.ReleaseViewModelElement();
                        }
                    }
                }

                // Clearing the reference makes repeated releases, for example from Dispose after a
                // manual release, do nothing.
                this.ViewModelElement = null;
            }
        }

        #region IDtmUiArea<ParametersControlViewModel> Members

        /// <summary>
        /// Connects this UI element to a view model element.
        /// Typically, UI elements are long-lived and are reused for multiple view model element instances.
        /// For example, an FdtTabPage is displayed for each selected device.
        /// </summary>
        /// <param name="viewModelElement">The view model element to connect this UI element with.</param>
        public void AttachViewModelElement(ParametersControlViewModel viewModelElement)
        {
            if (viewModelElement == null)
            {
                // A null argument is rejected before anything is released, so a failed call keeps
                // the present binding.
                throw new ArgumentNullException("viewModelElement");
            }

            // Detaches from prior view model element, if present:
            this.ReleaseViewModelElement();

            // Attach to the new view model element:
            base.AttachViewModelElement(viewModelElement);
            this.ViewModelElement = viewModelElement;

            // The child controls are bound only after ViewModelElement is set, because
            // AttachControlViewModels reads its Controls list.
            this.AttachControlViewModels();
            this.ViewModelElement.PropertyChanged += this.HandleViewModelPropertyChanged;
        }

        #endregion

        /// <summary>
        /// Handles the PropertyChanged event of the view model element that this UI element is attached to.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">A <see cref="T:System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // UpdateProperty has an empty body, so this handler currently changes nothing.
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
            this.paramConfigControl.SetApplicationView(this);
            // The application view is set on both children before any view model is attached to
            // them.
            this.fdtBtnCtlRestore.SetApplicationView(this);
            if (this.ViewModelElement.Controls != null)
            {
                foreach (ControlViewModel controlViewModel in ViewModelElement.Controls)
                {
                    if (controlViewModel.Tag == "TAG_ParamConfig")
                    {
                        // A wrongly typed entry under this tag becomes null through the cast and
                        // is passed on as null.
                        this.paramConfigControl.AttachViewModelElement(controlViewModel as ParamConfigControlViewModel);
                    }
                    else if (controlViewModel.Tag == "TAG_BtnRestoreParamConfig")
                    {
                        this.fdtBtnCtlRestore.AttachViewModelElement(controlViewModel as ButtonControlViewModel);
                    }
                }
            }
        }
    }
}
