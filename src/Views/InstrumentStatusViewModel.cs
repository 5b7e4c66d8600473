using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Encapsulates the UI representation of the instrument status view. 
    /// A model that contains the string that is specified for IdentityValue.
    /// </summary>
    public class InstrumentStatusViewModel : ApplicationViewViewModel
    {
        #region Inner Types

        /// <summary>
        /// Defines identifiers for properties that are used for change notification.
        /// </summary>
        public static class PropertyNames
        {
            public const string DEVICE_INFO = "DeviceInfo";
            public const string IdentityValue = "IdentityValue";
            public const string LayoutManager = "LayoutManager";
            public const string VerticalDivider = "VerticalDivider";
        }
        
        #endregion

        #region Attributes
        
        private string identityValue;
        private LayoutManager _layoutManager;
        private bool _verticalDivider;

        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the device information.
        /// </summary>
        /// <value>The device information.</value>
        public string IdentityValue
        {
            get { return identityValue; }
            set { SetProperty(ref identityValue, value, PropertyNames.IdentityValue); }
        }
        
        /// <summary>
        /// Layout data of the status view, announced as "LayoutManager".
        /// </summary>
        public LayoutManager LayoutManager
        {
            get { return _layoutManager; }
            set { SetProperty(ref _layoutManager, value, PropertyNames.LayoutManager); }
        }
        
        /// <summary>
        /// Announced as "VerticalDivider"; its effect on the screen is decided by the view that
        /// reads it.
        /// </summary>
        public bool VerticalDivider
        {
            get { return _verticalDivider; }
            set { SetProperty(ref _verticalDivider, value, PropertyNames.VerticalDivider); }
        }
        
        #endregion
    }
}
