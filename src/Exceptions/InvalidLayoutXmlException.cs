using System;
using System.Runtime.Serialization;

namespace Mx80HARTGatewayGUI.Exceptions
{
    /// <summary>
    /// Exception type to indicate that the XML for layout is invalid.
    /// </summary>
    public class InvalidLayoutXmlException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidLayoutXmlException"/> class.
        /// </summary>
        public InvalidLayoutXmlException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidLayoutXmlException"/> class.
        /// </summary>
        /// <param name="message">a message.</param>
        public InvalidLayoutXmlException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidLayoutXmlException"/> class.
        /// </summary>
        /// <param name="message">a message.</param>
        /// <param name="inner">an inner exception.</param>
        public InvalidLayoutXmlException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidLayoutXmlException"/> class.
        /// </summary>
        /// <param name="ex">an inner exception.</param>
        public InvalidLayoutXmlException(Exception ex) : base("The provided XML for layout is invalid.", ex)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidLayoutXmlException"/> class.
        /// </summary>
        /// <param name="info">Serialization Info.</param>
        /// <param name="context">Streaming context.</param>
        protected InvalidLayoutXmlException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
