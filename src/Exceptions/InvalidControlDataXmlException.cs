using System;
using System.Runtime.Serialization;

namespace Mx80HARTGatewayGUI.Exceptions
{
    /// <summary>
    /// Defines an exception thrown when the XML for control data can not be parsed
    /// </summary>
    public class InvalidControlDataXmlException : Exception
    {
        /// <summary>
        /// Create an Exception.
        /// </summary>
        public InvalidControlDataXmlException()
            : base()
        {

        }
        /// <summary>
        /// Create an Exception.
        /// </summary>
        /// <param name="message">the message</param>
        public InvalidControlDataXmlException(string message)
            : base(message)
        {

        }
        /// <summary>
        /// Create an Exception.
        /// </summary>
        /// <param name="message">the message</param>
        /// <param name="inner"> inner exception</param>
        public InvalidControlDataXmlException(string message, Exception inner)
            : base(message, inner)
        {

        }
        /// <summary>
        /// Create an Exception.
        /// </summary>
        /// <param name="ex">the executed validation exception </param>
        public InvalidControlDataXmlException(Exception ex)
            : base("The provided XML for control data is invalid.", ex)
        { }

        /// <summary>
        /// Create an Exception from a serialized information.
        /// </summary>
        /// <param name="info">serialized data</param>
        /// <param name="context">streaming context</param>
        protected InvalidControlDataXmlException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
    }    
}
