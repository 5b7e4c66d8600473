namespace Mx80HARTGatewayGUI.DtmIntegration
{
    /// <summary>
    /// Ids of the texts the DTM translates as "UI_TEXT_&lt;id&gt;"; the DTM holds its texts under these
    /// numbers, so the values must stay as they are.
    /// </summary>
    internal static class TextResourceIds
    {
        /// <summary>The value of ConnectionState.NotConnected.</summary>
        public const int NotConnectedText = 0;
        public const int CommunicatingText = 1;
        public const int OnlineText = 2;
        /// <summary>Shown while the DTM goes online.</summary>
        public const int GoingOnlineText = 3;
        public const int AbortingText = 4;
        public const int GoingOfflineText = 5;
        public const int OfflineText = 6;
        public const int InstanceStateValidModified = 7;
        public const int InstanceStateInvalidModified = 9;
        public const int DataSourceLocalText = 8;
        public const int DataSourceDeviceText = 10;
        public const int DataSourceLocalPublicText = 11;
        public const int UserRoleAdministrator = 20;
        public const int UserRoleMaintenance = 21;
        public const int UserRoleObserver = 22;
        public const int UserRoleOEMService = 23;
        public const int UserRoleOperator = 24;
        public const int UserRolePlanningEngineer = 25;
        public const int ParameterStateWritingText = 28;
        public const int ParameterStateErrorText = 35;
        public const int ParameterStateReadingText = 38;
        public const int ParameterStateDirtyText = 39;
    }
}
