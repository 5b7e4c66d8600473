/*
 * An XML-serializable control description that adds a single string, read and written as the
 * MuxStatus attribute, to what FdtControlInfo already carries.
 */
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;
using System.Xml.Serialization;
using System.Xml;
using MmSoftware.DtmManager.DtmUi.ViewModel;
using Mx80HARTGatewayGUI;
using MmSoftware.DtmManager.DtmUi.WinFormsControls;
using System.Windows.Forms;
using Mx80HARTGatewayGUI.Helpers;

namespace Mx80HARTGatewayGUI.Views.CommonControls.MuxStatusControl
{
        public class MuxStatusXmlEntity : FdtControlInfo
        {

            [XmlAttribute(AttributeName = "MuxStatus")]
            public string MuxStatusXml { get; set; }

        }
}
