namespace Mx80HARTGatewayGUI.Views
{
    using Mx80HARTGatewayGUI.DtmIntegration;

    /// <summary>
    /// Update reasons in addition to the DTM status values.
    /// </summary>
    internal class UpdateReason : Constants.UpdateReason
    {
        /// <summary>
        /// These codes are kept clear of the base DtmStatusChanged value of 1.
        /// </summary>
        public const int UpdateReasonLoadLayout = 130;
        public const int UpdateReasonUpdateViewData = 100;
        public const int UpdateReasonConnect = 101;
        public const int UpdateReasonDisConnect = 102;

        /// <summary>
        /// Key prefix. The item name follows the double colon.
        /// </summary>
        public const string ItemKeySetValue = "SetValue::";
    }
}
