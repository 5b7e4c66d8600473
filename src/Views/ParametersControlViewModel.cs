namespace Mx80HARTGatewayGUI.Views
{
    using MmSoftware.DtmManager.DtmUi.ViewModel;

    /// <summary>
    /// Represents application view.
    /// </summary>
    public class ParametersControlViewModel : ApplicationViewViewModel
    {
        #region Properties and Fields

        /// <summary>
        /// Identity value of the device.
        /// </summary>
        private string identityValue;

        private LayoutManager _layoutManager;

        private bool _verticalDivider;

        /// <summary>
        /// Gets or sets the identity value
        /// </summary>
        public string IdentityValue
        {
            get
            {
                return identityValue;
            }

            set
            {
                this.SetProperty(ref identityValue, value, PropertyNames.IdentityValue);
            }
        }

        public LayoutManager LayoutManager
        {
            get
            {
                return this._layoutManager;
            }
            set
            {
                this.SetProperty(ref this._layoutManager, value, "LayoutManager");
            }
        }

        public bool VerticalDivider
        {
            get
            {
                return this._verticalDivider;
            }
            set
            {
                this.SetProperty(ref this._verticalDivider, value, "VerticalDivider");
            }
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the ParametersControlViewModel class
        /// </summary>
        public ParametersControlViewModel()
        {

        }

        /// <summary>
        /// Nested class containing only public constants representing PropertyName
        /// strings used when PropertyChanged event is raised.
        /// </summary>
        public static class PropertyNames
        {
            public const string DEVICE_INFO = "DeviceInfo";

            /// <summary>
            /// Used in IdentityValue property setter.
            /// </summary>
            public const string IdentityValue = "IdentityValue";

            /// <summary>
            /// Used in this.LayoutManager property setter.
            /// </summary>
            public const string LayoutManager = "LayoutManager";

            /// <summary>
            /// Used in this.VerticalDivider property setter.
            /// </summary>
            public const string VerticalDivider = "VerticalDivider";
        }
    }
}
