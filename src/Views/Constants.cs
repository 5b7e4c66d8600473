/*
 * String constants for XML node and attribute names used by the parameter, configuration, IO
 * scanning, selected-parameter and identity buffers. Also holds keys common to views and view tag
 * identifiers. These are compile-time consts, so any assembly that references them embeds the
 * value when it is compiled. A change takes effect there only after that assembly is rebuilt.
 */
namespace Mx80HARTGatewayGUI.Views
{
    /// <summary>
    /// Parameter Buffer constant class containing the node and attributes to be used in the Xml
    /// </summary>
    public class ParameterBufferConstants
    {
        #region Parameter XML Attributes

        /// <summary>
        /// Short attribute names read from and written to the XML. Each value must match the XML
        /// exactly, including case.
        /// </summary>
        public const string PARAMETER_ID = "Id";
        public const string PARAMETER_NAME = "Name";
        public const string PARAMETER_UNIT = "Unit";
        public const string PARAMETER_SCALE = "Scale";
        public const string PARAMETER_MINRANGE = "Min";
        public const string PARAMETER_MAXRANGE = "Max";
        public const string PARAMETER_DEFAULT_VALUE = "DefVal";
        public const string PARAMETER_CURRENT_VALUE = "Val";
        public const string PARAMETER_ACCESS_TYPE = "Access";
        public const string PARAMETER_ADDRESS = "Addr";
        public const string PARAMETER_DESCRIPTION = "Desc";
        public const string PARAMETER_DATATYPE = "Type";
        public const string PARAMETER_CHOICES = "Choices";
        public const string PARAMETER_MODIFIED = "Modified";

        public const string PARAMETER_BITPOSITION = "BitPos";

        public const string PARAMETER_XMLNODE = "Par";
        public const string CONFIGURATION_XMLNODE = "Configuration";
        /// <summary>
        /// Same text as PARAMETER_ISCHECKED. Both resolve to one name, so change them together.
        /// </summary>
        public const string PARAMETER_SELECTED_XMLNODE = "IsChecked";
        public const string PARAMETER_PARAMETER_GROUP_XMLNODE = "ParamGroup";
        /// <summary>
        /// Same text as UIConstants.UserDefinedLabel.
        /// </summary>
        public const string PARAMETER_USERLABEL = "UserDefinedLabel";
        public const string PARAMETER_READONLY = "ReadOnly";
        #endregion

        #region IOScanning XML Attributes

        public const string IOSCANNING_XMLNODE = "IOScanning";
        #endregion

        #region Configuration interface buffer XML Attributes

        public const string CONFIGURATION_PARENT_ID = "ParentID";

        #endregion

        #region Selected Parameters buffer XML Attributes
        public const string PARAMETER_ISCHECKED = "IsChecked";
        public const string PARAMETER_CONFIGVALUE = "ConfigValue";

        #endregion

        #region Identity XML Attributes
        /// <summary>
        /// Identity element names. Note that the product version is stored under MajorMinorVersion.
        /// </summary>
        public const string IDENTITY_PRODUCTNAME_XMLNODE = "ProductName";
        public const string IDENTITY_PRODUCTID_XMLNODE = "ProductID";
        public const string IDENTITY_VENDORNAME_XMLNODE = "VendorName";
        public const string IDENTITY_PRODUCTFAMILY_XMLNODE = "ProductFamily";
        public const string IDENTITY_DEVICEFAMILY_XMLNODE = "DeviceFamily";
        public const string IDENTITY_PRODUCT_VERSION_XMLNODE = "MajorMinorVersion";
        public const string IDENTITY_DDXMLFILE_XMLNODE = "DDXMLFilePath";
        public const string IDENTITY_DDXMLLARGEIMAGE_XMLNODE = "ImageLarge";
        public const string IDENTITY_DDXMLSMALLIMAGE_XMLNODE = "ImageSmall";
        #endregion


    }

    /// <summary>
    /// UI Related Constants that are common to all Views
    /// </summary>
    public class UIConstants
    {
        /// <summary>
        /// Keys shared by all views. UserDefinedLabel repeats PARAMETER_USERLABEL's value.
        /// </summary>
        public const string EntryType = "EntryType";
        public const string RevertRequested = "RevertRequested";
        public const string DataItemName = "DataItemName";
        public const string ConfiguredValue = "ConfiguredValue";
        public const string UserDefinedLabel = "UserDefinedLabel";
        public const string IO = "IO";
        public const string MemoryAddress = "MemoryAddress";
    }

    /// <summary>
    /// Tag strings that identify views, each carrying the TAG_ prefix.
    /// </summary>
    public class ViewIdentifier
    {
        public const string MyDeviceView = "TAG_MyDevice";
        public const string ParametersView = "TAG_Parameters";
        public const string IOImageView = "TAG_IOImage";
        public const string IOMappingView = "TAG_IOMapping";
    }
}
