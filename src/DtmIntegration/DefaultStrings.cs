/*
 * Turns the integer ids of TextResourceIds into fallback English texts. GetString returns the text
 * stored for an id, or a marker string carrying the number when the id has no entry.
 */
using System.Collections.Generic;

namespace Mx80HARTGatewayGUI.DtmIntegration
{
    /// <summary>
    /// English texts used when the DTM has no translation of a <see cref="TextResourceIds"/> text.
    /// </summary>
    internal class DefaultStrings
    {
        /// <summary>
        /// The initializer calls Add for each pair, so two constants sharing a value would throw
        /// when the instance is built. Ids 12 to 19 have no entry and fall through to the marker.
        /// </summary>
        private readonly Dictionary<int, string> _strings = new Dictionary<int, string>
        {
            { TextResourceIds.NotConnectedText, "Not connected" },
            { TextResourceIds.CommunicatingText, "Communicating" },
            { TextResourceIds.OnlineText, "Online" },
            { TextResourceIds.GoingOnlineText, "Going online" },
            { TextResourceIds.AbortingText, "Aborting" },
            { TextResourceIds.GoingOfflineText, "Going offline" },
            { TextResourceIds.OfflineText, "Offline" },
            { TextResourceIds.InstanceStateValidModified, "Data set modified" },
            { TextResourceIds.InstanceStateInvalidModified, "Data set modified, invalid" },
            { TextResourceIds.DataSourceLocalText, "Local data set (locked)" },
            { TextResourceIds.DataSourceDeviceText, "Device" },
            { TextResourceIds.DataSourceLocalPublicText, "Local data set" },
            { TextResourceIds.UserRoleAdministrator, "Administrator" },
            { TextResourceIds.UserRoleMaintenance, "Maintenance" },
            { TextResourceIds.UserRoleObserver, "Observer" },
            { TextResourceIds.UserRoleOEMService, "OEM service" },
            { TextResourceIds.UserRoleOperator, "Operator" },
            { TextResourceIds.UserRolePlanningEngineer, "Planning engineer" },
            { TextResourceIds.ParameterStateWritingText, "Writing parameters" },
            { TextResourceIds.ParameterStateErrorText, "Invalid parameters" },
            { TextResourceIds.ParameterStateReadingText, "Reading parameters" },
            { TextResourceIds.ParameterStateDirtyText, "Modified parameters" }
        };

        /// <summary>
        /// Returns the English text of the id, or "##UI_TEXT_&lt;id&gt;" for an unknown id.
        /// </summary>
        public string GetString(int id)
        {
            string text;
            // One TryGetValue lookup chooses the result: GetString(35) returns "Invalid
            // parameters", while GetString(36) finds nothing and returns "##UI_TEXT_36".
            return _strings.TryGetValue(id, out text) ? text : string.Format("##UI_TEXT_{0}", id);
        }
    }
}
