namespace Mx80HARTGatewayGUI.Helpers
{
    /// <summary>
    /// dword as a int32 form
    /// </summary>
    class IECDwordDataType
    {
        /// <summary>
        /// Holds no data; only an instance can be made.
        /// </summary>
        public IECDwordDataType()
        {
        }
    }
}
