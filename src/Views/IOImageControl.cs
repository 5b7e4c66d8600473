/*
 * Hosts the I/O image page: a split view with the I/O mapping control on top and, below, two
 * buttons and a message box whose two labels get their text from resources. Attaching a view model
 * first releases any previous one, hands it to the base view, stores it, and then gives each child
 * control its own view model. Child models are found by matching the Tag of each entry in the view
 * model's Controls list. ReleaseViewModelElement in the designer part walks the same tags to
 * detach the children again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using MmSoftware.DtmManager.DtmUi.Resources;

namespace Mx80HARTGatewayGUI.Views
{
    public partial class IOImageControl : ApplicationView, IDtmUiArea<IOImageControlViewModel>
    {
        public IOImageControlViewModel ViewModelElement { get; private set; }

        /// <summary>
        /// Constructor for the I/O Mapping page.
        /// </summary>
        public IOImageControl()
        {                    
            // Must run first: the two labels written next are created here.
            InitializeComponent();
            MsgWindow1.Text = Properties.Resources.MsgWnd_Perform;
            MsgWindow2.Text = Properties.Resources.BuildandTransfer;
            // Fill lets the control take the whole area its host gives it.
            this.Dock = DockStyle.Fill;            
        }

        /// <summary>
        /// Attaches the view-model element.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">viewModelElement</exception>
        public void AttachViewModelElement(IOImageControlViewModel viewModelElement)
        {
            // The check comes before the release, so a null argument leaves the current view model
            // attached.
            if (viewModelElement == null)
            {
                throw new ArgumentNullException("viewModelElement");

            }
            // Detaches the previous model's child controls first, so no child stays bound to an
            // old model.
            this.ReleaseViewModelElement();

            base.AttachViewModelElement(viewModelElement);
            this.ViewModelElement = viewModelElement;
            // Must follow the assignment above, because it reads ViewModelElement.Controls.
            this.AttachControlViewModels();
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
            
        }

        /// <summary>
        /// Attaches the control view models.
        /// </summary>
        private void AttachControlViewModels()
        {
            // Each child gets this view before its view model, and it gets the view even when no
            // matching tag is found.
            ioMappingControl.SetApplicationView(this);
            fdtBtnCtlRestore.SetApplicationView(this);
            fdtBtnSelectAll.SetApplicationView(this);
            if (this.ViewModelElement.Controls != null)
            {
                foreach (var control in this.ViewModelElement.Controls)
                {
                    // Entries with other tags are ignored, and a matching entry of the wrong type
                    // reaches the child as null through the "as" cast.
                    if (control.Tag == "TAG_IOCNTRL")
                    {
                        ioMappingControl.AttachViewModelElement(control as IOMappingControlViewModel);
                    }
                    else if(control.Tag == "TAG_BtnRestoreProcessData")
                    {
                        fdtBtnCtlRestore.AttachViewModelElement(control as ButtonControlViewModel);
                    }
                    else if (control.Tag == "TAG_SelectAll")
                    {
                        fdtBtnSelectAll.AttachViewModelElement(control as ButtonControlViewModel);
                    }
                }
            }
        }
    }
}
