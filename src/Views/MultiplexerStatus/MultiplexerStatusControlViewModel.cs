/*
 * View model that holds the multiplexer status identity value, a layout manager and a vertical
 * divider flag. Each is set through SetProperty with its name from PropertyNames, so listeners get
 * a change notification.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.Views.MultiplexerStatus
{
    /// <summary>
    /// View-model supporting multiplexer status.
    /// </summary>
    public class MultiplexerStatusControlViewModel : ApplicationViewViewModel
    {
        /// <summary>
        /// Holds control property of multiplexer status.
        /// </summary>
        private string _identityValue;

        /// <summary>
        /// Gets or sets the identity value.
        /// </summary>
        public string IdentityValue
        {
            get { return _identityValue; }
            set { SetProperty(ref _identityValue, value, PropertyNames.IdentityValue); }
        }

        /// <summary>
        /// Holds whatever LayoutManager the owner assigns; null until set.
        /// </summary>
        private LayoutManager _layoutManager;

        public LayoutManager LayoutManager
        {
            get
            {
                return _layoutManager;
            }
            set
            {
                // The notification name is the LayoutManager constant, which matches the property
                // name, as do the IdentityValue and VerticalDivider constants.
                SetProperty(ref _layoutManager, value, PropertyNames.LayoutManager);
            }
        }

        /// <summary>
        /// False until a value is assigned.
        /// </summary>
        private bool _verticalDivider;

        public bool VerticalDivider
        {
            get { return _verticalDivider; }
            set { SetProperty(ref _verticalDivider, value, PropertyNames.VerticalDivider); }
        }



        #region Properties
        /// <summary>
        /// A static class containing the property names
        /// </summary>
        public static class PropertyNames
        {
            public const string MuxStatus = "MultiplexerStatus";
            public const string IdentityValue = "IdentityValue";
            public const string LayoutManager = "LayoutManager";
            public const string VerticalDivider = "VerticalDivider";
        }
        #endregion
    }
}
