/*
 * Declares an empty public type with only a parameterless constructor.
 */
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.Helpers
{
    public class IECStructDataType
    {
        public IECStructDataType()
        {
            
        }
        
    }
}
