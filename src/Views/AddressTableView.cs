using System;
using System.ComponentModel;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views.AddressTable;

namespace Mx80HARTGatewayGUI.Views
{

   public partial class AddressTableView : ApplicationView, IDtmUiArea<AddressTableViewModel>
   {

      /// <summary>
      /// Gets the view model element this view element is bound to.
      /// </summary>
      /// <value>The view model element this view element is bound to.</value>
      public AddressTableViewModel ViewModelElement { get; private set; }

      /// <summary>
      /// Initializes a new instance of the <see cref="AddressTableView"/> class.
      /// </summary>
      public AddressTableView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Releases the currently attached view model element.
      /// </summary>
      public void ReleaseViewModelElement()
      {
         // Does nothing when no view model is attached, so both Dispose and AttachViewModelElement
         // can call it without checking first.
         if (ViewModelElement != null)
         {
            // Unsubscribe from ViewModel element
            ViewModelElement.PropertyChanged -= HandleViewModelPropertyChanged;

            // Unsubscribe from StatusArea
            if (ViewModelElement.Parent.Parent is DtmUiViewModel dtmRootViewModel)
            {
               // Mirrors the subscription made in AttachViewModelElement. Without it the status
               // area keeps a reference to this view and keeps toggling the reset button after
               // release.
               dtmRootViewModel.StatusArea.PropertyChanged -= StatusAreaPropertyChanged;
            }

            if (ViewModelElement.Controls != null)
            {
               // Release all control connections
               foreach (ControlViewModel controlViewModel in ViewModelElement.Controls)
               {
                  // These tags must match those in AttachControlViewModels. A control view model
                  // with any other tag is left untouched.
                  switch (controlViewModel.Tag)
                  {
                     case "TAG_AddressTable":
                        addressTableControl.ReleaseViewModelElement();
                        break;
                     case "TAG_ResetAddressTable":
                        fdtBtnCtlAddressTableReset.ReleaseViewModelElement();
                        break;
                  }
               }
            }

            // Clear the ViewModelElement property
            ViewModelElement = null;
         }
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing"><see langword="true"/> if managed resources should be disposed; otherwise, <see langword="false" />.</param>
      protected override void Dispose(bool disposing)
      {
         // Handlers are removed before base disposal, while the child controls still exist.
         ReleaseViewModelElement();
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Attaches to the specified view model element.
      /// </summary>
      /// <param name="viewModelElement">The view model element to attach to.</param>
      public void AttachViewModelElement(AddressTableViewModel viewModelElement)
      {
         // A null model is rejected before anything is released, so a failed call leaves the
         // current binding in place.
         if (viewModelElement == null)
         {
            throw new ArgumentNullException(nameof(viewModelElement));
         }

         // ensure no connection still exists
         ReleaseViewModelElement();

         // call base class method
         base.AttachViewModelElement(viewModelElement);

         // Must be set before AttachControlViewModels, which reads Controls through this property.
         this.ViewModelElement = viewModelElement;

         // attach control view models to the controls
         this.AttachControlViewModels();

         // Mirrors the unsubscription in ReleaseViewModelElement.
         ViewModelElement.PropertyChanged += HandleViewModelPropertyChanged;

         // The status area is reached through the grandparent. If that is not a DtmUiViewModel,
         // the reset button keeps its designer state, which is disabled.
         if (ViewModelElement.Parent.Parent is DtmUiViewModel dtmRootViewModel)
         {
            // subscripe to change events on the StatusArea to enable/disable the reset button
            dtmRootViewModel.StatusArea.PropertyChanged += StatusAreaPropertyChanged;
            ConnectionState connectionState = dtmRootViewModel.StatusArea.ConnectionState;
            // The current state is read once here because the event reports only later changes.
            this.fdtBtnCtlAddressTableReset.Enabled = connectionState == ConnectionState.Online;
         }

      }

      /// <summary>
      /// Runs on every status area property change, not just ConnectionState. Recomputing Enabled
      /// each time gives the same result.
      /// </summary>
      private void StatusAreaPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         if (ViewModelElement.Parent.Parent is DtmUiViewModel dtmRootViewModel)
         {
            ConnectionState connectionState = dtmRootViewModel.StatusArea.ConnectionState;
            this.fdtBtnCtlAddressTableReset.Enabled = connectionState == ConnectionState.Online;
         }
      }

      /// <summary>
      /// Handles the property changed event from the bound view model element.
      /// </summary>
      /// <param name="sender">The sender.</param>
      /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
      private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         UpdateProperty(e.PropertyName);
      }

      /// <summary>
      /// Updates the provided property or all properties if parameter is an empty string.
      /// </summary>
      /// <param name="propertyName">Name of the property.</param>
      private void UpdateProperty(string propertyName)
      {
         // A null or empty name means all properties changed, following the PropertyChanged
         // convention.
         bool updateAllProperties = string.IsNullOrEmpty(propertyName);

         // check for Enabled property
         if (updateAllProperties || propertyName == "Enabled")
         {
            // The view takes part in tab order only while the reset button is enabled.
            this.TabStop = this.fdtBtnCtlAddressTableReset.Enabled;
         }

      }

      /// <summary>
      /// Attaches the control view models to the controls.
      /// </summary>
      private void AttachControlViewModels()
      {
         // The application view is set on both controls even when no matching control view model
         // is found below.
         this.addressTableControl.SetApplicationView(this);
         this.fdtBtnCtlAddressTableReset.SetApplicationView(this);

         if (ViewModelElement.Controls != null)
         {
            foreach (ControlViewModel viewModelControl in ViewModelElement.Controls)
            {
               // A control view model of an unexpected type reaches AttachViewModelElement as null
               // through the as cast.
               switch (viewModelControl.Tag)
               {
                  case "TAG_AddressTable":
                     this.addressTableControl.AttachViewModelElement(viewModelControl as AddressTableControlViewModel);
                     break;
                  case "TAG_ResetAddressTable":
                     this.fdtBtnCtlAddressTableReset.AttachViewModelElement(viewModelControl as ButtonControlViewModel);
                     break;
               }
            }
         }
      }
   }
}
