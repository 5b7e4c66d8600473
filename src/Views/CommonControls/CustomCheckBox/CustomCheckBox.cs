/*
 * A WinForms control that shows one check box with a status image beside it and keeps both in step
 * with a CustomCheckBoxViewModel. When a view model is attached, its XmlValueAttribute is parsed
 * for Label, IsChecked and Modified, and the text, check state and icon are set from those values.
 * User clicks go the other way: the handler copies the new state into the view model, marks it
 * modified and pushes a rebuilt XML buffer through ApplyValueFromString.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Helpers;
using Mx80HARTGatewayGUI.Properties;


namespace Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox
{
	public partial class CustomCheckBox : FdtControl, IDtmUiArea<CustomCheckBoxViewModel>
	{
		private CustomCheckBoxViewModel _viewModel;
		#region Constructors & dispose
		public CustomCheckBox()
			: base()
		{
			// Required for Windows.Forms Class Composition Designer support
			this.InitializeComponent();
		    // CheckedChanged is subscribed in the Load handler rather than here, so check-state
		    // changes made before the control first loads do not reach the handler.
		    this.Load += this.CustomCheckBoxLoad;
		}

		void CustomCheckBoxLoad(object sender, EventArgs e)
		{
            checkBoxCustom.CheckedChanged += this.CheckBoxCustomCheckedChanged;
		}
        
        /// <summary>
        /// Needs a view model attached. Each change by the user marks it modified, shows the
        /// modified icon and sends the rebuilt XML buffer; UpdateUI setting the box to the view
        /// model's state is no change.
        /// </summary>
        void CheckBoxCustomCheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxCustom.Checked == _viewModel.IsChecked)
			{
				return;
			}
			// IsChecked is written before CreateXmlBuffer runs, so the buffer carries the new
			// state.
			_viewModel.IsChecked = checkBoxCustom.Checked;
            _viewModel.Modified = true;
            this.SetDirtyStatus(_viewModel.Modified);
            _viewModel.ApplyValueFromString(this._viewModel.CreateXmlBuffer());
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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

		#region IDtmUiArea<CustomCheckBoxViewModel> Members

		/// <summary>
		/// Unsubscribing before dropping the reference stops the old view model from calling back
		/// into this control after a new one is attached.
		/// </summary>
		public void ReleaseViewModelElement()
		{
			if (this._viewModel != null)
			{
				this._viewModel.PropertyChanged -= this.HandleViewModelPropertyChanged;
				this._viewModel = null;
			}
		}

		public CustomCheckBoxViewModel ViewModelElement { get; set; }

		public void AttachViewModelElement(CustomCheckBoxViewModel viewModelElement)
		{
			this.ReleaseViewModelElement();

			// Save the view model
			this._viewModel = viewModelElement;

			// Attach property changed event handler
			this._viewModel.PropertyChanged += this.HandleViewModelPropertyChanged;

			// Changes to ViewModel are not synchronoused, hence send null to parse everything...
			this.UpdateProperty(null);
		}

		private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this.UpdateProperty(e.PropertyName);
		}

		/// <summary>
		/// A null or empty name means refresh everything. Only "XmlValue" triggers a reparse, and
		/// any other property name is ignored.
		/// </summary>
		private void UpdateProperty(string propertyName)
		{
			if (String.IsNullOrEmpty(propertyName) || propertyName.Equals("XmlValue"))
			{
				if (this._viewModel.XmlValueAttribute != null)
				{
					// The string is parsed as element content and only its first node is read. For
					// example, an element with Label="SNMP Manager" IsChecked="1" Modified="0"
					// sets the label, checks the box and shows the transparent icon. An element
					// without attributes changes nothing and skips UpdateUI.
					var reader = new XmlTextReader(this._viewModel.XmlValueAttribute, XmlNodeType.Element, null);
					// With no resolver, external entities or DTDs in the value are not fetched.
					reader.XmlResolver = null;

					if (reader != null && reader.Read() && reader.AttributeCount != 0)
					{
						string val = reader.GetAttribute("Label");

						if (val != null)
						{
							this._viewModel.Label = val;
						}
						val = reader.GetAttribute("IsChecked");
						if (val != null)
						{
							// Only the exact text "1" counts as checked, so "true" or "yes" yields
							// false.
							this._viewModel.IsChecked = val.Equals("1");
						}

						val = reader.GetAttribute("Modified");
						if (val != null)
						{
							this._viewModel.Modified = val == "1";
						}
						
						this.UpdateUI();
					}
					reader.Close();
				}
			}
		}

		#endregion

        private void SetDirtyStatus(bool status)
        {
            // The modified icon marks an unsaved change. The transparent image keeps the slot's
            // size while showing nothing.
            imgStatus.Image = status ? ImageLibrary.Instance.Modified : ImageLibrary.Instance.Transparent; 
        }

		private void UpdateUI()
		{   
			// Only these two exact labels are replaced by localized resource text. Any other label
			// leaves the existing text, which is the designer's text until one of them arrives.
			if (_viewModel.Label.Equals("SNMP Manager"))
			{
                checkBoxCustom.Text = Resources.SNMP_MANAGER;
			}
			else if (_viewModel.Label.Equals("Enable Authentication Failure Trap"))
			{
				checkBoxCustom.Text = Resources.ENABLE_AUTH_TRAP;
			}
			checkBoxCustom.Checked = _viewModel.IsChecked;
            SetDirtyStatus(_viewModel.Modified);    
		}
	}
}
