using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView
{
    /// <summary>
    /// Holds a custom attribute string and device information text for the device details view,
    /// raising change notifications via SetProperty.
    /// </summary>
    public class DeviceDetailsControlViewModel : ControlViewModel
    {
        /// <summary>
        /// This class contains all the constants of the properties of this class
        /// </summary>
        public static class PropertyNames
        {
            #region [Constants]
            /// <summary>
            /// Property Name to set CustomAttribute
            /// </summary>
            public const string CustomAttribute = "CustomAttribute";
            /// <summary>
            /// The notification name is "deviceInfo", not the property name DeviceInfo. Listeners
            /// must compare against this constant.
            /// </summary>
            public const string DeviceInformation = "deviceInfo";
            #endregion
        }

        private string _customAttribute;
        private string _deviceInfo;
        #region [ Public Methods ... ]

        /// <summary>
        /// Gets or sets the custom attribute.
        /// </summary>
        /// <value>The custom attribute.</value>
        public string CustomAttribute
        {
            get
            {
                return _customAttribute;
            }
            set
            {
                SetProperty(ref _customAttribute, value, "CustomAttribute");
            }
        }

        public string DeviceInfo
        {
            get { return _deviceInfo; }
            set { SetProperty(ref _deviceInfo, value, "deviceInfo"); }
        }

        #endregion
    }
}
