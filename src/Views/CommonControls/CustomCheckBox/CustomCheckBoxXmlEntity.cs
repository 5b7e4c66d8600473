using System.Xml.Serialization;
using Mx80HARTGatewayGUI.DtmIntegration.XmlEntities;


namespace Mx80HARTGatewayGUI.Views.CommonControls.CustomCheckBox
{
	/// <summary>
	///  XmL Entity class for the custom checkbox control
	/// </summary>
	public class CustomCheckBoxXmlEntity : FdtControlInfo
	{
		/// <summary>
		/// Binds the XML attribute "Value" to ValueXml.
		/// </summary>
		[XmlAttribute(AttributeName = "Value")]
		public string ValueXml { get; set; }
	}
}
