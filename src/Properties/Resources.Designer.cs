namespace Mx80HARTGatewayGUI.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Mx80HARTGatewayGUI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string ANALOG_INPUT {
            get {
                return ResourceManager.GetString("ANALOG_INPUT", resourceCulture);
            }
        }

        internal static string ANALOG_OUTPUT {
            get {
                return ResourceManager.GetString("ANALOG_OUTPUT", resourceCulture);
            }
        }

        internal static string BUFFER_OVERFLOW {
            get {
                return ResourceManager.GetString("BUFFER_OVERFLOW", resourceCulture);
            }
        }

        internal static string BuildandTransfer {
            get {
                return ResourceManager.GetString("BuildandTransfer", resourceCulture);
            }
        }

        internal static string BuildAppMsg {
            get {
                return ResourceManager.GetString("BuildAppMsg", resourceCulture);
            }
        }

        internal static string CH_ENABLE {
            get {
                return ResourceManager.GetString("CH_ENABLE", resourceCulture);
            }
        }

        internal static string CH_RESET_CHANGED {
            get {
                return ResourceManager.GetString("CH_RESET_CHANGED", resourceCulture);
            }
        }

        internal static string CHANNEL_0 {
            get {
                return ResourceManager.GetString("CHANNEL_0", resourceCulture);
            }
        }

        internal static string CHANNEL_0_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_0_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_0_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_0_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_0_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_0_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_1 {
            get {
                return ResourceManager.GetString("CHANNEL_1", resourceCulture);
            }
        }

        internal static string CHANNEL_1_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_1_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_1_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_1_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_1_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_1_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_2 {
            get {
                return ResourceManager.GetString("CHANNEL_2", resourceCulture);
            }
        }

        internal static string CHANNEL_2_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_2_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_2_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_2_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_2_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_2_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_3 {
            get {
                return ResourceManager.GetString("CHANNEL_3", resourceCulture);
            }
        }

        internal static string CHANNEL_3_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_3_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_3_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_3_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_3_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_3_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_4 {
            get {
                return ResourceManager.GetString("CHANNEL_4", resourceCulture);
            }
        }

        internal static string CHANNEL_4_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_4_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_4_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_4_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_4_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_4_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_5 {
            get {
                return ResourceManager.GetString("CHANNEL_5", resourceCulture);
            }
        }

        internal static string CHANNEL_5_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_5_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_5_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_5_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_5_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_5_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_6 {
            get {
                return ResourceManager.GetString("CHANNEL_6", resourceCulture);
            }
        }

        internal static string CHANNEL_6_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_6_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_6_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_6_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_6_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_6_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_7 {
            get {
                return ResourceManager.GetString("CHANNEL_7", resourceCulture);
            }
        }

        internal static string CHANNEL_7_INPUT_DATA {
            get {
                return ResourceManager.GetString("CHANNEL_7_INPUT_DATA", resourceCulture);
            }
        }

        internal static string CHANNEL_7_SETTING {
            get {
                return ResourceManager.GetString("CHANNEL_7_SETTING", resourceCulture);
            }
        }

        internal static string CHANNEL_7_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_7_STATUS", resourceCulture);
            }
        }

        internal static string CHANNEL_STATUS {
            get {
                return ResourceManager.GetString("CHANNEL_STATUS", resourceCulture);
            }
        }

        internal static string CHGSTATE {
            get {
                return ResourceManager.GetString("CHGSTATE", resourceCulture);
            }
        }

        internal static string COLD_START {
            get {
                return ResourceManager.GetString("COLD_START", resourceCulture);
            }
        }

        internal static string COMMUNICATION_ERROR {
            get {
                return ResourceManager.GetString("COMMUNICATION_ERROR", resourceCulture);
            }
        }

        internal static string CONFIGURATION_CHANGED {
            get {
                return ResourceManager.GetString("CONFIGURATION_CHANGED", resourceCulture);
            }
        }

        internal static string CURRENT_VALUE {
            get {
                return ResourceManager.GetString("CURRENT_VALUE", resourceCulture);
            }
        }

        internal static string CYCLIC {
            get {
                return ResourceManager.GetString("CYCLIC", resourceCulture);
            }
        }

        internal static string DEVICE_MALFUNCTION {
            get {
                return ResourceManager.GetString("DEVICE_MALFUNCTION", resourceCulture);
            }
        }

        internal static string DISABLE {
            get {
                return ResourceManager.GetString("DISABLE", resourceCulture);
            }
        }

        internal static string DuplicaeDeviceID {
            get {
                return ResourceManager.GetString("DuplicaeDeviceID", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap empty {
            get {
                object obj = ResourceManager.GetObject("empty", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ENABLE {
            get {
                return ResourceManager.GetString("ENABLE", resourceCulture);
            }
        }

        internal static string ENABLE_AUTH_TRAP {
            get {
                return ResourceManager.GetString("ENABLE_AUTH_TRAP", resourceCulture);
            }
        }

        internal static string FALLBACK_SETTING {
            get {
                return ResourceManager.GetString("FALLBACK_SETTING", resourceCulture);
            }
        }

        internal static string FIXED {
            get {
                return ResourceManager.GetString("FIXED", resourceCulture);
            }
        }

        internal static string FRAMING_ERROR {
            get {
                return ResourceManager.GetString("FRAMING_ERROR", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Gray {
            get {
                object obj = ResourceManager.GetObject("Gray", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Green {
            get {
                object obj = ResourceManager.GetObject("Green", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap HART {
            get {
                object obj = ResourceManager.GetObject("HART", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string HIGH {
            get {
                return ResourceManager.GetString("HIGH", resourceCulture);
            }
        }

        internal static string HOLD_LAST_VALUE {
            get {
                return ResourceManager.GetString("HOLD_LAST_VALUE", resourceCulture);
            }
        }

        internal static string INPUT_MODULE {
            get {
                return ResourceManager.GetString("INPUT_MODULE", resourceCulture);
            }
        }

        internal static string INPUTMODE {
            get {
                return ResourceManager.GetString("INPUTMODE", resourceCulture);
            }
        }

        internal static string INPUTPRIORITY {
            get {
                return ResourceManager.GetString("INPUTPRIORITY", resourceCulture);
            }
        }

        internal static string INPUTSIZE {
            get {
                return ResourceManager.GetString("INPUTSIZE", resourceCulture);
            }
        }

        internal static string INPUTTO {
            get {
                return ResourceManager.GetString("INPUTTO", resourceCulture);
            }
        }

        internal static string INPUTTRIGGER {
            get {
                return ResourceManager.GetString("INPUTTRIGGER", resourceCulture);
            }
        }

        internal static string INPUTTYPE {
            get {
                return ResourceManager.GetString("INPUTTYPE", resourceCulture);
            }
        }

        internal static string INSTRUMENT_STATUS {
            get {
                return ResourceManager.GetString("INSTRUMENT_STATUS", resourceCulture);
            }
        }

        internal static string LONGITUDINAL_PARITY_ERROR {
            get {
                return ResourceManager.GetString("LONGITUDINAL_PARITY_ERROR", resourceCulture);
            }
        }

        internal static string LOOP_CURRENT_FIXED {
            get {
                return ResourceManager.GetString("LOOP_CURRENT_FIXED", resourceCulture);
            }
        }

        internal static string LOOP_CURRENT_SATURATED {
            get {
                return ResourceManager.GetString("LOOP_CURRENT_SATURATED", resourceCulture);
            }
        }

        internal static string LOW {
            get {
                return ResourceManager.GetString("LOW", resourceCulture);
            }
        }

        internal static string MC {
            get {
                return ResourceManager.GetString("MC", resourceCulture);
            }
        }

        internal static string MessageAppeared {
            get {
                return ResourceManager.GetString("MessageAppeared", resourceCulture);
            }
        }

        internal static string MessageConnected {
            get {
                return ResourceManager.GetString("MessageConnected", resourceCulture);
            }
        }

        internal static string MessageDisAppeared {
            get {
                return ResourceManager.GetString("MessageDisAppeared", resourceCulture);
            }
        }

        internal static string MessageMisMatch {
            get {
                return ResourceManager.GetString("MessageMisMatch", resourceCulture);
            }
        }

        internal static string MODULE_STATUS {
            get {
                return ResourceManager.GetString("MODULE_STATUS", resourceCulture);
            }
        }

        internal static string MORE_STATUS_AVAILABLE {
            get {
                return ResourceManager.GetString("MORE_STATUS_AVAILABLE", resourceCulture);
            }
        }

        internal static string MSEC {
            get {
                return ResourceManager.GetString("MSEC", resourceCulture);
            }
        }

        internal static string MsgWnd_GeneralInformation {
            get {
                return ResourceManager.GetString("MsgWnd_GeneralInformation", resourceCulture);
            }
        }

        internal static string MsgWnd_Perform {
            get {
                return ResourceManager.GetString("MsgWnd_Perform", resourceCulture);
            }
        }

        internal static string MsgWnd_Store {
            get {
                return ResourceManager.GetString("MsgWnd_Store", resourceCulture);
            }
        }

        internal static string MULTIPLE_ERRORS {
            get {
                return ResourceManager.GetString("MULTIPLE_ERRORS", resourceCulture);
            }
        }

        internal static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }

        internal static string NON_PRI_VAR_OUT_OF_LIMITS {
            get {
                return ResourceManager.GetString("NON_PRI_VAR_OUT_OF_LIMITS", resourceCulture);
            }
        }

        internal static string NORMAL {
            get {
                return ResourceManager.GetString("NORMAL", resourceCulture);
            }
        }

        internal static string NOT_A_NUMBER {
            get {
                return ResourceManager.GetString("NOT_A_NUMBER", resourceCulture);
            }
        }

        internal static string NUM_OF_PREAMBLES {
            get {
                return ResourceManager.GetString("NUM_OF_PREAMBLES", resourceCulture);
            }
        }

        internal static string OUTPUT_MODULE {
            get {
                return ResourceManager.GetString("OUTPUT_MODULE", resourceCulture);
            }
        }

        internal static string OUTPUTMODE {
            get {
                return ResourceManager.GetString("OUTPUTMODE", resourceCulture);
            }
        }

        internal static string OUTPUTOT {
            get {
                return ResourceManager.GetString("OUTPUTOT", resourceCulture);
            }
        }

        internal static string OUTPUTPRIORITY {
            get {
                return ResourceManager.GetString("OUTPUTPRIORITY", resourceCulture);
            }
        }

        internal static string OUTPUTSIZE {
            get {
                return ResourceManager.GetString("OUTPUTSIZE", resourceCulture);
            }
        }

        internal static string OUTPUTTYPE {
            get {
                return ResourceManager.GetString("OUTPUTTYPE", resourceCulture);
            }
        }

        internal static string OVERRUN_ERROR {
            get {
                return ResourceManager.GetString("OVERRUN_ERROR", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap ParameterGroup {
            get {
                object obj = ResourceManager.GetObject("ParameterGroup", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ParameterLock {
            get {
                object obj = ResourceManager.GetObject("ParameterLock", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ParameterStruct {
            get {
                object obj = ResourceManager.GetObject("ParameterStruct", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string PERCENT_VALUE {
            get {
                return ResourceManager.GetString("PERCENT_VALUE", resourceCulture);
            }
        }

        internal static string PP {
            get {
                return ResourceManager.GetString("PP", resourceCulture);
            }
        }

        internal static string PRI_VAR_OUT_OF_LIMITS {
            get {
                return ResourceManager.GetString("PRI_VAR_OUT_OF_LIMITS", resourceCulture);
            }
        }

        internal static string PRIMARY_VARIABLE {
            get {
                return ResourceManager.GetString("PRIMARY_VARIABLE", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap ProcessDataView {
            get {
                object obj = ResourceManager.GetObject("ProcessDataView", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string QUATERNARY_VARIABLE {
            get {
                return ResourceManager.GetString("QUATERNARY_VARIABLE", resourceCulture);
            }
        }

        internal static string RACK_ID {
            get {
                return ResourceManager.GetString("RACK_ID", resourceCulture);
            }
        }

        internal static global::System.Drawing.Bitmap Red {
            get {
                object obj = ResourceManager.GetObject("Red", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static string RESERVED {
            get {
                return ResourceManager.GetString("RESERVED", resourceCulture);
            }
        }

        internal static string RPIValidationError {
            get {
                return ResourceManager.GetString("RPIValidationError", resourceCulture);
            }
        }

        internal static string SCHD {
            get {
                return ResourceManager.GetString("SCHD", resourceCulture);
            }
        }

        internal static string SECONDARY_VARIABLE {
            get {
                return ResourceManager.GetString("SECONDARY_VARIABLE", resourceCulture);
            }
        }

        internal static string SET_TO_0 {
            get {
                return ResourceManager.GetString("SET_TO_0", resourceCulture);
            }
        }

        internal static string SlotModification {
            get {
                return ResourceManager.GetString("SlotModification", resourceCulture);
            }
        }

        internal static string SNMP_MANAGER {
            get {
                return ResourceManager.GetString("SNMP_MANAGER", resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string TERIARY_VARIABLE {
            get {
                return ResourceManager.GetString("TERIARY_VARIABLE", resourceCulture);
            }
        }

        internal static string ToolTipIPValidationError {
            get {
                return ResourceManager.GetString("ToolTipIPValidationError", resourceCulture);
            }
        }

        internal static string TransferFDR {
            get {
                return ResourceManager.GetString("TransferFDR", resourceCulture);
            }
        }

        internal static string UPDATE_COUNTER {
            get {
                return ResourceManager.GetString("UPDATE_COUNTER", resourceCulture);
            }
        }

        internal static global::System.Drawing.Icon value_equal_to_source {
            get {
                object obj = ResourceManager.GetObject("value_equal_to_source", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon value_not_equal_to_source {
            get {
                object obj = ResourceManager.GetObject("value_not_equal_to_source", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static string Valueisinvalid {
            get {
                return ResourceManager.GetString("Valueisinvalid", resourceCulture);
            }
        }

        internal static string VERTICAL_PARITY_ERROR {
            get {
                return ResourceManager.GetString("VERTICAL_PARITY_ERROR", resourceCulture);
            }
        }

        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
