using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.WS.Common.Objects
{
	/// <summary>
	/// This class allows to convert between objects and xml.
	/// </summary>
	public sealed class Convert
	{
		/// <summary>
		/// Make a helper class that allows us to create from the XmlElement the
		/// Xml element we want and to extract the source object from any type of
		/// parameter we can receive
		/// </summary>
		private Convert() {}

		/// <summary>
		/// This will convert an Object to his XmlElement representation
		/// </summary>
		/// <param name="resource">The source Object</param>
		/// <returns>The converted XmlElement object</returns>
		public static XmlElement ObjectToXml(object resource)
		{
			// Returns null when the input is null; an XmlElement input comes back as the same
			// instance, not a copy.
			XmlElement xmlElement = null;
			if (resource != null)
			{
				xmlElement = resource as XmlElement;
				if (xmlElement != null)
				{
					return xmlElement;
				}
				// Other XmlNode kinds, such as a document or a text node, are not serialized and
				// give null.
				if (resource is XmlNode)
				{
					return null;
				}
				XmlDocument xmlDocument = new XmlDocument();
				using (MemoryStream memoryStream = new MemoryStream())
				{
					XmlWriterSettings settings = null;
					// With null settings the writer uses the default settings, which include an
					// XML declaration; XmlDocument.Load accepts it.
					XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings);
					// XmlSerializer serializes by the runtime type, so a derived instance keeps
					// its own members.
					XmlSerializer xmlSerializer = new XmlSerializer(resource.GetType());
					xmlSerializer.Serialize(xmlWriter, resource);
					// Rewinding is required; Load reads from the current position and would
					// otherwise see an empty stream.
					memoryStream.Position = 0L;
					xmlDocument.Load(memoryStream);
				}
				// The element belongs to a fresh XmlDocument, so callers must import it before
				// adding it to another document.
				xmlElement = xmlDocument.DocumentElement;
			}
			return xmlElement;
		}

		/// <summary>
		/// This will convert an Object to his XmlElement representation - 
		/// serializes the object as an xs:any element
		/// </summary>
		/// <param name="resource">The source Object</param>
		/// <returns>The converted XmlElement object</returns>
		public static XmlElement ObjectToXmlAnyElement(object resource)
		{
			XmlElement xmlElement = null;
			if (resource != null)
			{
				xmlElement = resource as XmlElement;
				if (xmlElement != null)
				{
					return xmlElement;
				}
				// As in ObjectToXml, non-element XmlNode inputs give null.
				if (resource is XmlNode)
				{
					return null;
				}
				XmlDocument xmlDocument = new XmlDocument();
				using (MemoryStream memoryStream = new MemoryStream())
				{
					XmlWriterSettings settings = null;
					XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings);

					// Create a root element
					xmlWriter.WriteStartElement("root");

					// The serializer writes its element inside "root", so the returned
					// DocumentElement is "root" and the payload is its first child.
					XmlSerializer xmlSerializer = new XmlSerializer(resource.GetType());
					xmlSerializer.Serialize(xmlWriter, resource);

					xmlWriter.WriteEndElement();
					// Flush before rewinding, or buffered output could be missing when Load reads
					// the stream.
					xmlWriter.Flush();

					memoryStream.Position = 0L;
					xmlDocument.Load(memoryStream);
				}
				xmlElement = xmlDocument.DocumentElement;
			}
			return xmlElement;
		}
	
		/// <summary>
		/// This will convert an Object to his XmlElement representation and then to string.
		/// </summary>
		/// <param name="resource">The source Object</param>
		/// <returns>The converted string</returns>
		public static string ObjectToXmlString(object resource)
		{
			// Null input or a non-element XmlNode gives an empty string, not null.
			string result = string.Empty;
			XmlElement xmlElement = ObjectToXml(resource);
			if (xmlElement != null)
			{
				result = xmlElement.OuterXml;
			}
			return result;
		}

		/// <summary>
		/// Returns the first descendant with the tag name, reparsed into its own document.
		/// </summary>
		public static XmlElement ToChildXmlElement(XmlElement elementParent, string strChildElementTagName)
		{
			return ToChildXmlElement(elementParent, strChildElementTagName, false);
		}

		public static XmlElement ToChildXmlElement(XmlElement elementParent, string strChildElementTagName, bool bInnerXml)
		{
			// The indexer gives null when nothing matches, so a missing child returns null instead
			// of throwing; a null parent throws.
			XmlElement childElement = elementParent.GetElementsByTagName(strChildElementTagName)[0] as XmlElement;
			if (childElement != null)
			{
				// With bInnerXml the child's content is parsed alone, so it must have a single
				// root element or LoadXml throws.
				string outerXml = bInnerXml ? childElement.InnerXml : childElement.OuterXml;
				XmlDocument xDoc = new XmlDocument();
				xDoc.LoadXml(outerXml);
				
				return xDoc.DocumentElement;
			}
			return null;
		}

		/// <summary>
		/// Only the first matching descendant is used; default(T) is returned when none exists.
		/// </summary>
		public static T XmlChildElementToObject<T>(XmlElement elementParent, string strChildElementTagName)
		{
			XmlElement childElement = (elementParent.GetElementsByTagName(strChildElementTagName)[0] 
			                           as XmlElement);
			if (childElement != null)
			{
				return XmlToObject<T>(childElement);
			}
			return default(T);
		}

		public static T XmlChildElementToObject<T>(XmlElement elementParent, string strChildElementTagName, bool bUnnamed)
		{
			return XmlChildElementToObject<T>(elementParent, strChildElementTagName, bUnnamed, false);
		}

		/// <summary>
		/// bUnnamed and bInnerXml are passed on to XmlToObject, which can reparse the child before
		/// deserializing.
		/// </summary>
		public static T XmlChildElementToObject<T>(XmlElement elementParent, string strChildElementTagName, bool bUnnamed, bool bInnerXml)
		{
			XmlElement childElement = elementParent.GetElementsByTagName(strChildElementTagName)[0] as XmlElement;
			if (childElement != null)
			{
				return XmlToObject<T>(childElement, bUnnamed, bInnerXml);
			}
			return default(T);
		}
	
		/// <summary>
		/// Takes an element (XmlElement) (as if it were XmlElement because laying out the XmlElement will
		/// produce an XML that contains namespaces) and serializes it to typed one.
		/// This will convert a XmlElement to an typed Object (the requested typed object)
		/// </summary>
		/// <param name="resource">The source XmlElement</param>
		/// <returns>The converted typed object</returns>
		public static T XmlToObject<T>(object resource)
		{
			// For T = object the input is returned unchanged, with no deserialization.
			if (typeof(T) == typeof(object))
			{
				return (T)resource;
			}
		    
            // Anything other than an XmlElement is only cast, so a wrong type throws
            // InvalidCastException.
            if(resource is XmlElement)
            {
                XmlElement xmlElement = resource as XmlElement;

                if (xmlElement != null)
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, 
                                                            System.Text.Encoding.UTF8);
                        // The element is written out with its namespaces and deserialized as typed
                        // T; its name and namespace must match what XmlSerializer expects for T.
                        xmlElement.WriteTo(xmlTextWriter);
                        xmlTextWriter.Flush();
                        memoryStream.Position = 0L;
                        return (T)xmlSerializer.Deserialize(memoryStream);
                    }
                }
            }

		    return (T)resource;
		}
	
		/// <summary>
		/// Used to convert an XmlElement from a XMl string representation.
		/// </summary>
		/// <param name="strXml">The XML string representation that will be converted to XmlElement.</param>
		/// <returns>The converted XmlElement</returns>
		public static T XmlToObject<T>(string strXml)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.LoadXml(strXml);
			return XmlToObject<T>(xmlDocument.DocumentElement);
		}

		public static T XmlToObject<T>(XmlElement elementNamed, bool bUnnamed)
		{
			return XmlToObject<T>(elementNamed, bUnnamed, false);
		}

		public static T XmlToObject<T>(XmlElement elementNamed, bool bUnnamed, bool bInnerXml)
		{
			// When bUnnamed is true the element, or with bInnerXml its content, is reparsed into a
			// new document before deserializing.
			if (bUnnamed)
			{
				string outerXML = bInnerXml ? elementNamed.InnerXml : elementNamed.OuterXml;
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(outerXML);
				
				return XmlToObject<T>(doc.DocumentElement);
			}
			else
			{
				return XmlToObject<T>(elementNamed);
			}
		}
	}
}
