/*
 * Holds compile-time string constants, grouped in regions by GUI page, that name controls,
 * parameters and XML fields. Most values carry a TAG_ prefix; the child DTM keys, address-table
 * XML names, read-only flags and cell-type names do not. Because every member is const, each value
 * is copied into the code that uses it when that code is compiled, so a changed value only takes
 * effect after rebuilding that code.
 */
namespace Mx80HARTGatewayGUI.Helpers
{
    /// <summary>
    /// Static, so it has no instances and holds no state; internal, so its members are visible only
    /// inside this assembly by default.
    /// </summary>
    internal static class Literal
    {
        #region Diag Page
        public const string PNoOfCmdsHost = "TAG_NoOfCmds";
        public const string PNoOfRepliesHost = "TAG_NoOfReplies";
        public const string PNoOfBurstsOther = "TAG_ONoOfBursts";
        public const string PNoOfCmdsOther = "TAG_ONoOfCmds";
        /// <summary>
        /// Unlike its neighbours this member lacks the P prefix and its name equals its value; it
        /// is a distinct key from PResetCounterBtn, since "TAG_ResetStatusCounter" and
        /// "TAG_ResetCounters" differ.
        /// </summary>
        public const string TAG_ResetStatusCounter = "TAG_ResetStatusCounter";
        public const string PResetCounterBtn = "TAG_ResetCounters";
        public const string PRestoreProcessData = "TAG_BtnRestoreProcessData";
        public const string PRestoreParamConfig = "TAG_BtnRestoreParamConfig";
        #endregion Diag Page



        #region Psc Page

        public const string PSelectAll = "TAG_SelectAll";
        public const string PStartupConfig = "TAG_StartupConfig";

        #endregion Psc Page

        #region Device Details

        public const string PMasterMode = "TAG_MasterMode";
        /// <summary>
        /// The value is TAG_MyDevice, which does not follow the member name, so a search for this
        /// key must use the value itself.
        /// </summary>
        public const string PDeviceDetails = "TAG_MyDevice";
        public const string PDeviceName = "TAG_DeviceName";
        public const string PMaxInstConnected = "TAG_MaxInstConnected";
        public const string PInstOnInstrList = "TAG_InstOnInstrList";

        #endregion Device Details

        #region Diag Page 2 Controls

        public const string PGender = "TAG_Gender";
        public const string PSearchAlgo = "TAG_SearchAlgo";
        public const string PScanCmd = "TAG_ScanCmd";
        public const string PScanMode = "TAG_ScanMode";
        public const string PBusyRetryCnt = "TAG_BusyRetryCnt";
        public const string PCommRetryCnt = "TAG_CommRetryCnt";
        public const string PPolling = "TAG_Polling";
        #endregion Diag Page 2 Controls

        #region Page 2 Controls

        public const string PDescriptor = "TAG_Descriptor";
        public const string PLongTag = "TAG_LongTag";
        public const string PMessage = "TAG_Message";
        public const string PTag = "TAG_Tag";
        public const string PSlotNumber = "TAG_SlotNumber";
        public const string PRackId = "TAG_RackId";
        #endregion Page 2 Controls

        #region Page 3 Controls

        public const string PDiagManufactoryNumber = "TAG_DiagManufactoryNumber";
        public const string PDiagCmdPreambleCount = "TAG_DiagCmdPreambleCount";
        public const string PDiagManufactoryDevType = "TAG_DiagManufactoryDevType";
        public const string PUniversalCmdRev = "TAG_UniversalCmdRev";
        public const string PDiagSwVersion = "TAG_DiagSwVersion";
        public const string PDiagHwVersion = "TAG_DiagHwVersion";
        public const string PDiagFlag = "TAG_DiagFlag";
        public const string PDiagUniqueNumber = "TAG_DiagUniqueNumber";
        /// <summary>
        /// The value is TAG_MuxStatus; the member name PDiagStatus does not appear in it.
        /// </summary>
        public const string PDiagStatus = "TAG_MuxStatus";
        #endregion Page 3 Controls

        #region Page 4 Controls

        /// <summary>
        /// These keys have no TAG_ prefix, so any check for that prefix returns false for them.
        /// </summary>
        public const string ChildDTMAdd = "ChildDTMAdd";
        public const string ChildDTMModify = "ChildDTMModify";
        public const string ChildDTMUpdate = "ChildDTMUpdate";
        public const string ChildDTMDelete = "ChildDTMDelete";
        public const string ChildDTMOnApply = "ChildDTMOnApply";
        /// <summary>
        /// ChildDTM is a leading substring of each other ChildDTM value here, so a StartsWith test
        /// against it is true for ChildDTMAdd, ChildDTMStatus and the rest, while an equality test
        /// matches only this one key.
        /// </summary>
        public const string ChildDTMAll = "ChildDTM";
        public const string ChildDTMStatus = "ChildDTMStatus";
        #endregion Page 4 Controls

        #region Page 5 Controls

        public const string PAddressTable = "TAG_AddressTable";
        /// <summary>
        /// Names of the address table's XML fields; XML names are case-sensitive, so Id and id are
        /// different names.
        /// </summary>
        public const string AddTableXmlId = "Id";
        public const string AddTableXmlChannel = "Channel";
        public const string AddTableXmlMatch = "Match";
        public const string AddTableXmlName = "Name";
        public const string AddTableXmlDate = "Date";
        public const string AddTableXmlVersion = "Version";
        public const string AddTableXmlVendor = "Vendor";
        public const string AddTableXmlDescriptor = "Descriptor";
        public const string AddTableXmlModified = "Modified";
        public const string AddTableXmlValid = "Valid";
        /// <summary>
        /// The read-only flags are strings, not booleans: they equal only the exact text 1 or 0, so
        /// true or a padded " 1" matches neither.
        /// </summary>
        public const string ReadOnlyTrue = "1";
        public const string ReadOnlyFalse = "0";
        /// <summary>
        /// Cell type names, compared as exact strings, so Text and text are different values.
        /// </summary>
        public const string CellTypeText = "Text";
        public const string CellTypeCombobox = "Combobox";
        /// <summary>
        /// The word order in the value, ResetAddressTable, differs from the member name,
        /// AddressTableReset; PInstrStatusReset and PInstrStatusRescan follow the same pattern.
        /// </summary>
        public const string PAddressTableReset = "TAG_ResetAddressTable";


        #endregion Page 5 Controls

        #region Page 6 Controls

        public const string PIPAddrMgr1 = "TAG_IPAddressMgr1";
        public const string PIPAddrMgr2 = "TAG_IPAddressMgr2";
        public const string PSysLocation = "TAG_SysLocation";
        public const string PSysContact = "TAG_SysContact";
        public const string PSNMPMgr = "TAG_SNMPManager";
        public const string PSNMPGet = "TAG_SNMPGet";
        public const string PSNMPSet = "TAG_SNMPSet";
        public const string PSNMPTrap = "TAG_SNMPTrap";
        public const string PEnableTrap = "TAG_EnableTrap";

        #endregion Page 6 Controls

        #region Page 7 Controls

        /// <summary>
        /// The value is TAG_IOCNTRL, spelled unlike the member name.
        /// </summary>
        public const string PProcessData = "TAG_IOCNTRL";

        #endregion Page 7 Controls

        #region Page 8 Controls

        /// <summary>
        /// The value is TAG_EIPEOConfig, a shortened form of the member name.
        /// </summary>
        public const string PEipExclusiveOwner = "TAG_EIPEOConfig";

        #endregion Page 8 Controls

        #region Page 9 Controls

        public const string PInstrStatusReset = "TAG_ResetInstrStatus";
        public const string PInstrStatusRescan = "TAG_RescanInstrStatus";
        public const string PInstrStatusGrid = "TAG_InstrumentStatus";
        public const string PInstrValuesGrid = "TAG_InstrumentValues";

        #endregion Page 9 Controls

        #region Page 10 Controls

        public const string PParamConfiguration = "TAG_ParamConfig";

        #endregion Page 10 Controls

        #region Page 14 Controls

        public const string PFirmwareUpgrade = "TAG_FirmwareUpgrade";
        #endregion Page 14 Controls

        #region Page 15 Controls
        /// <summary>
        /// The value is TAG_AccessControl, not a form of PGlobalAccess.
        /// </summary>
        public const string PGlobalAccess = "TAG_AccessControl";
        public const string PSecurityGrid = "TAG_SecurityGrid";
        public const string PNone = "TAG_None";
        public const string PDefault = "TAG_Default";
        #endregion Page 15 Controls
    }
}
