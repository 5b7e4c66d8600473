/*
 * Gives a control's grid column, its x and y position and whether it starts a new row, all read as
 * attributes.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
    [ComVisible(false)]
    public class LocationInfo
    {
        public LocationInfo()
        {
            Column = 0;
            // These defaults hold when the attributes are missing: column 0 on a new row, with x
            // and y left at 0.
            NewRow = true;
        }

        [XmlAttribute(AttributeName = "column")]
        public int Column { get; set; }

        [XmlAttribute(AttributeName = "x")]
        public int LocationX { get; set; }

        [XmlAttribute(AttributeName = "y")]
        public int LocationY { get; set; }

        [XmlAttribute(AttributeName = "newRow")]
        public bool NewRow { get; set; }
    }
}
