/*
 * A full-size application view showing module information through two embedded controls. Attaching
 * a ModuleInfoControlViewModel releases any earlier one, registers this view with the combo box,
 * then hands each child view model to the combo box or the device details control according to its
 * Tag. Releasing walks the same tags to detach both children before dropping the view model.
 * Dispose releases the view model before the components are freed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView;


namespace Mx80HARTGatewayGUI.Views.ModuleInfo
{
	public partial class ModuleInfoControl : ApplicationView, IDtmUiArea<ModuleInfoControlViewModel>
	{
		#region Constructor & Dispose
		public ModuleInfoControl() :
			base()
		{
			//
			// Required for Windows Form Disginer support
			//
			InitializeComponent();
			// Fill docking makes the view take the whole area of its host.
			this.Dock = DockStyle.Fill;

		}

		public void ReleaseViewModelElement()
		{
			if (this.ViewModelElement != null)
			{
				this.ViewModelElement.PropertyChanged -= this.HandleViewModelPropertyChanged;

				if (this.ViewModelElement.Controls != null)
				{
					foreach (ControlViewModel controlViewModel in this.ViewModelElement.Controls)
					{
						if (controlViewModel.Tag == "TAG_MasterMode")
						{
							this.fdtCbBoxSwMode.ReleaseViewModelElement();
						}

						if (controlViewModel.Tag == "TAG_MyDevice")
						{
							this.deviceIdentityControl.ReleaseViewModelElement();
						}
					}
				}
				this.ViewModelElement = null;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The release runs on both dispose paths, before the disposing check.
			this.ReleaseViewModelElement();

			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region IDtmUiArea<ModuleInfoControlViewModel> Members

		public void AttachViewModelElement(ModuleInfoControlViewModel viewModelElement)
		{
			if (viewModelElement == null)
			{
				throw new ArgumentNullException("viewModelElement");
			}

			// Releasing first detaches the children from the old view model before new ones are
			// attached.
			this.ReleaseViewModelElement();

			base.AttachViewModelElement(viewModelElement);

			this.ViewModelElement = viewModelElement;

			this.AttachControlViewModels();
		}

		public ModuleInfoControlViewModel ViewModelElement { get; private set; }

		#endregion

		/// <summary>
		/// Handles the PropertyChanged event of the ViewModel control.
		/// </summary>
		private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.UpdateProperty(e.PropertyName);
		}

		/// <summary>
		/// Updates the specified property of the control due to a change to the view model.
		/// </summary>
		private void UpdateProperty(string propertyName)
		{
		}

		private void AttachControlViewModels()
		{
			// The combo box is given this view before any view model reaches it.
			this.fdtCbBoxSwMode.SetApplicationView(this);
			if (this.ViewModelElement.Controls != null)
			{
				foreach (var controlViewModel in this.ViewModelElement.Controls)
				{
					// Each tag is tested on its own, so elements with other tags are skipped, and
					// several elements sharing a tag are each attached in turn.
					if (controlViewModel.Tag == "TAG_MasterMode")
					{
						this.fdtCbBoxSwMode.AttachViewModelElement(controlViewModel as ComboBoxControlViewModel);
					}

					if (controlViewModel.Tag == "TAG_MyDevice")
					{
						this.deviceIdentityControl.AttachViewModelElement(controlViewModel as DeviceDetailsControlViewModel);
					}
				}
			}
		}
	}
}
