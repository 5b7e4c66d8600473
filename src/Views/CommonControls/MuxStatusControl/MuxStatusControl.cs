/*
 * WinForms control that shows four device status flags as colored icons, driven by a status byte
 * in its view model. AttachViewModelElement subscribes to PropertyChanged and forces a full
 * refresh. After that, XmlValue changes redraw the icons and Enabled changes toggle the reset
 * button. The button forwards clicks to the view model.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using Mx80HARTGatewayGUI.Properties;

namespace Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl
{
    public partial class MuxStatusControl : FdtControl, IDtmUiArea<MuxStatusControlViewModel>
    {
        private MuxStatusControlViewModel _viewModel;
        public bool IsInitialized { get; set; }

        /// <summary>
        /// Bitmaps loaded once per instance. Red marks a set bit, green a clear bit, and gray no
        /// decoded value.
        /// </summary>
        private readonly Bitmap _legendGreen = Resources.Green;
        private readonly Bitmap _legendGray = Resources.Gray;
        private readonly Bitmap _legendRed = Resources.Red;

        public MuxStatusControl()
        {
            InitializeComponent();
            // Icons start gray until a status value has been decoded.
            ResetStatusValues();
            IsInitialized = false;
        }

        private void ResetStatusValues()
        {
            cPicBoxColdStart.SetImageToPictureBox(_legendGray);
            cPicBoxConfigChanged.SetImageToPictureBox(_legendGray);
            cPicBoxDeviceMal.SetImageToPictureBox(_legendGray);
            cPicBoxMoreStatusAvail.SetImageToPictureBox(_legendGray);
        }

        public void ReleaseViewModelElement()
        {
            if (_viewModel != null)
            {
                _viewModel.PropertyChanged -= HandleViewModelPropertyChanged;
                _viewModel = null;
            }
        }

        public MuxStatusControlViewModel ViewModelElement
        {
            get { return _viewModel; }
        }

        public void AttachViewModelElement(MuxStatusControlViewModel viewModelElement)
        {
            // Releasing first detaches the previous model's handler, so re-attaching, even the
            // same instance, never subscribes twice. The argument must not be null, since its
            // event is subscribed right after.
            ReleaseViewModelElement();

            _viewModel = viewModelElement;
            _viewModel.PropertyChanged += HandleViewModelPropertyChanged;

            // A null name matches every branch in UpdateProperty, giving a full refresh.
            UpdateProperty(null);
        }

        private void HandleViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateProperty(e.PropertyName);
        }

        private void UpdateProperty(string propertyName)
        {
            // When XmlValueAttribute is null, the icons keep whatever they showed before.
            if (String.IsNullOrEmpty(propertyName) || propertyName.Equals("XmlValue"))
            {
                if (ViewModelElement.XmlValueAttribute != null)
                {
                    UpdateUI();
                }
            }
            if (String.IsNullOrEmpty(propertyName) || propertyName.Equals("Enabled"))
            {
                ResetButton.Enabled = ViewModelElement.Enabled;
            }
        }

        private void UpdateUI()
        {
                int status;
                // A non-numeric value leaves the icons unchanged.
                if (Int32.TryParse(ViewModelElement.XmlValueAttribute, out status))
                {
                    // Only the upper four bits are shown. For example, 0xA0 (160) turns the
                    // malfunction and cold start icons red and the other two green. Values above
                    // 0xFF turn all icons gray.
                    if (status <= 0xFF)
                    {
                        // Device Malfunction - Bit 7
                        cPicBoxDeviceMal.SetImageToPictureBox((status & 0x80) == 0x80 ? _legendRed : _legendGreen);

                        // Configuration Changed - Bit 6
                        cPicBoxConfigChanged.SetImageToPictureBox((status & 0x40) == 0x40 ? _legendRed : _legendGreen);

                        // Device Cold Start - Bit 5 
                        cPicBoxColdStart.SetImageToPictureBox((status & 0x20) == 0x20 ? _legendRed : _legendGreen);

                        // More Status Available - Bit 4
                        cPicBoxMoreStatusAvail.SetImageToPictureBox((status & 0x10) == 0x10 ? _legendRed : _legendGreen);
                    }
                    else
                    {
                        ResetStatusValues();
                    }
                }
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            _viewModel.HandleClick();
        }
    }

}
