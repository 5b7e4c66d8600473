using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Mx80HARTGatewayGUI.DtmIntegration.XmlEntities
{
   /// <summary>
   /// Entity for holding optional attribute.
   /// </summary>
   /// <typeparam name="TBaseType">The base type.</typeparam>
   [ComVisible(false)]
   public class OptionalAttribute<TBaseType> : IXmlSerializable
   {

      /// <summary>
      /// Gets a value indicating whether the value should be mapped to attribute element or not.
      /// </summary>
      public bool HasValue { get; private set; }

      /// <summary>
      /// Gets the value.
      /// </summary>
      /// <value>
      /// The value.
      /// </value>
      public TBaseType Value { get; private set; }

      /// <summary>
      /// This method is reserved and should not be used. When implementing the IXmlSerializable interface, you should return null (Nothing in Visual Basic) from this method, and instead, if specifying a custom schema is required, apply the XmlSchemaProviderAttribute to the class.
      /// </summary>
      /// <returns>
      /// An <see cref="T:System.Xml.Schema.XmlSchema"/> that describes the XML representation of the object that is produced by the <see cref="M:System.Xml.Serialization.IXmlSerializable.WriteXml(System.Xml.XmlWriter)"/> method and consumed by the <see cref="M:System.Xml.Serialization.IXmlSerializable.ReadXml(System.Xml.XmlReader)"/> method.
      /// </returns>
      XmlSchema IXmlSerializable.GetSchema()
      {
         // Needed for interface, but should never be used.
         return null;
      }

      /// <summary>
      /// Generates an object from its XML representation.
      /// </summary>
      /// <param name="reader">The <see cref="T:System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
      void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
      {
         // Only the exact string "true" counts as nil. Any other nil value falls through to
         // conversion.
         string isNil = reader.GetAttribute("nil");
         if (isNil == "true")
         {
            // Value is not touched here, so it keeps its default or any earlier value. The
            // element is still read past, as the serializer expects.
            HasValue = false;
            reader.Skip();
            return;
         }

         // Reads the element's text and moves past the element. For example, with TBaseType int,
         // "42" gives 42. A string that cannot be converted throws, and HasValue is left unchanged.
         Value = (TBaseType)Convert.ChangeType(reader.ReadElementContentAsString(), typeof(TBaseType), CultureInfo.InvariantCulture);
         HasValue = true;
      }

      /// <summary>
      /// Writing is not supported for this entity.
      /// </summary>
      /// <param name="writer">The <see cref="T:System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
      void IXmlSerializable.WriteXml(XmlWriter writer)
      {
         // This entity is read-only, so serializing it always throws.
         throw new NotSupportedException();
      }
   }
}
