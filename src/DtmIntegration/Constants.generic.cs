/*
 * Shared constants for the DTM integration: an update-reason code, data set states, user roles and
 * the FDT DT interface states.
 */
using MmSoftware.DtmManager.DtmUi.ViewModel;

namespace Mx80HARTGatewayGUI.DtmIntegration
{
    /// <summary>
    /// Central constants.
    /// </summary>
    internal class Constants
    {
        /// <summary>
        /// Not sealed, because the Views UpdateReason derives from it. Its value 1 therefore sits
        /// beside the codes 100, 101, 102 and 130 added there.
        /// </summary>
        public class UpdateReason
        {
            public const int DtmStatusChanged = 1;
        }

        public enum DataSetState
        {
            Default = 0,
            ValidModified = 1,
            InvalidModified = 2,
            AllDataLoaded = 3
        }

        #region DTM state handling

        /// <summary>
        /// User role definitions.
        /// </summary>
        public enum UserRole : int
        {
            Observer = 0,
            Operator = 1,
            Maintenance = 2,
            PlanningEngineer = 3,
            Administrator = 4,
            OEMService = 5,
        }

        #endregion
        /// <summary>
        /// FDT DT interface state enumeration.
        /// </summary>
        public enum DtmState
        {
            /// <summary>
            /// No explicit values, so the members count from 0 in declaration order (Up = 0,
            /// Aborted = 12). Inserting a member shifts every later number.
            /// </summary>
            Up,
            NewCreated,
            NewEnabled,
            ExistingCreated,
            Running,
            Configured,
            GoingOffline,
            Online,
            GoingOnline,
            Destroyed,
            CommunicationSet,
            Zombie,
            Aborted
        }
    }
}
