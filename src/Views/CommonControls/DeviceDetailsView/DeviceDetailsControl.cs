using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;

namespace Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView
{
    /// <summary>
    /// Defines the View of the DeviceDetails area.
    /// </summary>
    public partial class DeviceDetailsControl : FdtControl, IDtmUiArea<DeviceDetailsControlViewModel>
    {
        /// <summary>
        /// Defines a reference to the underlying view model element.
        /// </summary>
        private DeviceDetailsControlViewModel _viewModel;

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDetailsControl"/> class.
        /// </summary>
        public DeviceDetailsControl()
        {
            this.InitializeComponent();
        }

        #endregion

        #region IDtmUiArea implementation

        /// <summary>
        /// Releases the <see cref="DeviceDetailsControlViewModel"/>.
        /// </summary>
        public void ReleaseViewModelElement()
        {
            // This check allows the method to be called when nothing is attached, as on the first
            // attach.
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= this.HandleViewModelPropertyChanged;
                this._viewModel = null;
            }
        }

        /// <summary>
        /// Gets the <see cref="DeviceDetailsControlViewModel"/>.
        /// </summary>
        public DeviceDetailsControlViewModel ViewModelElement
        {
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// Attaches the <see cref="DeviceDetailsControlViewModel"/>.
        /// </summary>
        /// <param name="viewModelElement">The <see cref="DeviceDetailsControlViewModel"/>.</param>
        public void AttachViewModelElement(DeviceDetailsControlViewModel viewModelElement)
        {
            // Releasing first unsubscribes from any earlier view model, so it no longer updates
            // this control. Re-attaching the same model does not subscribe twice.
            this.ReleaseViewModelElement();

            _viewModel = viewModelElement;
            // The view model must not be null, or this line throws.
            _viewModel.PropertyChanged += this.HandleViewModelPropertyChanged;

            // A null property name forces a full refresh, so the labels show the new model's data
            // at once.
            this.UpdateProperty(null);
        }

        #endregion

        #region FdtControl protected / private  methods

        /// <summary>
        /// Handles the property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void HandleViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.UpdateProperty(e.PropertyName);
        }

        /// <summary>
        /// Updates the property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void UpdateProperty(string propertyName)
        {
            // A null or empty name, or a new device info, refreshes the labels; other change
            // notices leave them as they are.
            bool updateAll = string.IsNullOrEmpty(propertyName)
                || propertyName == DeviceDetailsControlViewModel.PropertyNames.DeviceInformation;
            if (updateAll)
            {
                if(ViewModelElement.DeviceInfo != null)
                {
                    // DeviceInfo is parsed as an XML fragment, and only the first element's
                    // attributes are read.
                    XmlTextReader reader = new XmlTextReader(ViewModelElement.DeviceInfo, XmlNodeType.Element, null);
                    if (reader != null)
                    {
                        // No external resources such as DTDs or entities are resolved while
                        // reading.
                        reader.XmlResolver = null;
                        // If the first node has no attributes, every label keeps its previous
                        // text.
                        if (reader.Read() && (reader.AttributeCount > 0))
                        {
                            // A missing attribute yields null, which leaves the label empty.
                            this.lblProductName.Text = reader.GetAttribute("name");
                            this.lblProductFamily.Text = reader.GetAttribute("productFamily");
                            this.lblVendor.Text = reader.GetAttribute("vendor");

                            // Any deviceFamily other than these two values, or none, leaves the
                            // previous text; the same holds for id below.
                            if ("ANALOG_INPUT".Equals(reader.GetAttribute("deviceFamily")))
                            {
                                this.lblDeviceFamily.Text = Properties.Resources.ANALOG_INPUT;
                            }
                            else if ("ANALOG_OUTPUT".Equals(reader.GetAttribute("deviceFamily")))
                            {
                                this.lblDeviceFamily.Text = Properties.Resources.ANALOG_OUTPUT;
                            }
                            if ("INPUT_MODULE".Equals(reader.GetAttribute("id")))
                            {
                                this.lblProductId.Text = Properties.Resources.INPUT_MODULE;
                            }
                            else if ("OUTPUT_MODULE".Equals(reader.GetAttribute("id")))
                            {
                                this.lblProductId.Text = Properties.Resources.OUTPUT_MODULE;
                            }

                            // Channel counts are shown as the raw attribute text, without parsing.
                            this.lblNumberOfChannels.Text = reader.GetAttribute("numberOfChannels");
                            this.lblDevicesPerChannel.Text = reader.GetAttribute("devicesPerChannel");
                        }
                        reader.Close();
                    }
                }
            }
        }

        #endregion
    }
}
