using System;

namespace Mx80HARTGatewayGUI.Helpers
{
    /// <summary>
    /// Represents a Byte data type
    /// </summary>
    internal class IECByteDataType
    {
    }
}
