using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Mx80HARTGatewayGUI.Views;
using Mx80HARTGatewayGUI.Views.AddressTable;
using Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox;
using Mx80HARTGatewayGUI.Views.CommonControls.DeviceDetailsView;
using Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl;
using Mx80HARTGatewayGUI.Views.CommonControls.RackIdControl;
using Mx80HARTGatewayGUI.Views.InstrumentStatus;
using Mx80HARTGatewayGUI.Views.InstrValues;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities {
    /// <summary>
    /// XML Element, so should be part of <see cref="TabInfo"/> element.
    /// </summary>
    [ComVisible(false)]
    public class GenericViewInfo : ViewLayoutInfo {
        /// <summary>
        /// Gets or sets the label, will end up in the tab.
        /// </summary>
        [XmlAttribute(AttributeName = "label")]
        public string Label { get; set; }

        /// <summary>
        /// Gets or sets the layout manager is currently only used for a TabControl. This is in the case that a you want to be able to show
        /// individually loadable controls e.g. <see cref="FdtButtonControlInfo"/> next to each other and you want to let one decide which one you show
        /// e.g. for showing the result of the scan action in one way or the other. It is only used on the it's parents properties, so a generic
        /// tab will not accept this and will not be able to show itself and it's children in a such a way. If you add multiple generic tabs on the same
        /// level this works as well as for the generic tabs as for the tabpages. All of them have to be direct children of the TabControl. A generic
        /// tab after another generic tab is just the same as adding the children of that generic tab.
        /// </summary>
        [XmlAttribute(AttributeName = "layoutManager")]
        public string LayoutManager { get; set; }

        /// <summary>
        /// Gets or sets the vertical divider. Currently only used for the tabs to directly show the children after the previous generic tab if that is set to false. 
        /// This generic tab behavior should be kept, because now it is used already in the DTM.
        /// </summary>
        [XmlAttribute(AttributeName = "verticalDivider")]
        public bool VerticalDivider { get; set; }

        /// <summary>
        /// All contained FDT controls, should be in sub-element ControlsInfo
        /// </summary>
        [XmlElement(ElementName = "RackIdControl", Type = typeof(RackIdXmlEntity))]
        [XmlElement(ElementName = "FdtComboBoxControl", Type = typeof(FdtComboBoxControlInfo))]
        [XmlElement(ElementName = "FdtCaptionControl", Type = typeof(FdtCaptionControlInfo))]
        [XmlElement(ElementName = "FdtImageControl", Type = typeof(FdtImageControlInfo))]
        [XmlElement(ElementName = "FdtBitEnumeratedControl", Type = typeof(FdtBitEnumeratedControlInfo))]
        [XmlElement(ElementName = "FdtTextControl", Type = typeof(FdtTextControlInfo))]
        [XmlElement(ElementName = "FdtPackedAsciiControl", Type = typeof(FdtPackedAsciiControlInfo))]
        [XmlElement(ElementName = "FdtButtonControl", Type = typeof(FdtButtonControlInfo))]
        [XmlElement(ElementName = "FdtIPAddressControl", Type = typeof(FdtIpAddressControlInfo))]
        [XmlElement(ElementName = "AddressTableControl", Type = typeof(AddressTableControlXmlEntity))]
        [XmlElement(ElementName = "DeviceDetailsControl", Type = typeof(DeviceDetailsXmlEntity))]
        [XmlElement(ElementName = "CustomCheckBoxControl", Type = typeof(CustomCheckBoxXmlEntity))]
        [XmlElement(ElementName = "SecurityControl", Type = typeof(SecurityControlXmlEntity))]
        [XmlElement(ElementName = "IOMappingControl", Type = typeof(IOMappingControlXmlEntity))]
        [XmlElement(ElementName = "ParamConfigControl", Type = typeof(ParamConfigControlXmlEntity))]
        [XmlElement(ElementName = "EIPConfigControl", Type = typeof(EIPConfigControlXmlEntity))]
        [XmlElement(ElementName = "InstrumentValuesControl", Type = typeof(InstrValuesControlXmlEntity))]
        [XmlElement(ElementName = "FdtStaticTextControl", Type = typeof(FdtStaticTextControlInfo))]   
        [XmlElement(ElementName = "InstrumentStatusControl", Type = typeof(InstrumentStatusControlXmlEntity))]
        [XmlElement(ElementName = "MuxStatusBoxControl", Type = typeof(MuxStatusXmlEntity))]
        [XmlElement(ElementName = "FdtOptionControl", Type = typeof(FdtOptionControlInfo))]     
        public FdtControlInfo[] FdtControls { get; set; }
    }
}
