/*
 * View model for a security view that exposes an identity value, a layout manager and a vertical
 * divider flag. Each setter goes through SetProperty with a name taken from PropertyNames.
 */
namespace Mx80HARTGatewayGUI.Views
{
    using MmSoftware.DtmManager.DtmUi.ViewModel;

    public class SecurityViewModel : ApplicationViewViewModel
    {
        private string identityValue;

        private LayoutManager _layoutManager;

        private bool _verticalDivider;

        public string IdentityValue
        {
            get
            {
                return this.identityValue;
            }
            set
            {
                // SetProperty takes the field by ref, so the base class stores the new value
                // itself.
                SetProperty(ref this.identityValue, value, Views.SecurityViewModel.PropertyNames.IdentityValue);
            }
        }

        public LayoutManager LayoutManager
        {
            get { return this._layoutManager; }
            set { SetProperty(ref this._layoutManager, value, SecurityViewModel.PropertyNames.LayoutManager); }
        }

        public bool VerticalDivider
        {
            get { return this._verticalDivider; }
            set { SetProperty(ref this._verticalDivider, value, SecurityViewModel.PropertyNames.VerticalDivider); }
        }

        /// <summary>
        /// Names passed to SetProperty by the setters above; each constant used there equals its
        /// property's name.
        /// </summary>
        public static class PropertyNames
        {
            public const string DEVICE_INFO = "DeviceInfo";

            public const string IdentityValue = "IdentityValue";

            public const string LayoutManager = "LayoutManager";

            public const string VerticalDivider = "VerticalDivider";
        }
    }
}
