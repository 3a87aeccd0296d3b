using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Cyretix.As.Oib.WS.Common.Objects
{
	/// <summary>
	/// helper functions to convert object,   suppport object -> xmlstring  &amp;  object -> xmlelementAnyAttribute
	/// </summary>
	public sealed class Convert
	{
		// this helper class don't need an instance constructor
		private Convert() { }

		#region convert XmlElement ->   to object
		/// <summary>
		///  Convert object from xml object
		/// </summary>
		public static T XmlToObject<T>( object resource )
		{
			// Only an XmlElement is deserialized, and only when T is more specific than object.
			// Any other input is cast directly and throws InvalidCastException if the types do not
			// match. A null input passes for a reference T but throws when T is a value type.
			if (resource is XmlElement && typeof(T) != typeof(object))
			{
				XmlElement xmlElement = (resource as XmlElement);
				// The serializer is built for T on every call, and the element's root must be the
				// root that T serializes to.
				XmlSerializer xmlSerializer = new XmlSerializer( typeof( T ) );
				using (MemoryStream ms = new MemoryStream())
				{
					// The element is written as UTF-8 into memory. It must be flushed before the
					// stream is rewound, or the serializer reads an incomplete document.
					XmlTextWriter xw = new XmlTextWriter(ms, Encoding.UTF8);
					xmlElement.WriteTo(xw);
					xw.Flush();
					ms.Position = 0;
					// Deserialization finishes before the using block disposes the stream.
					return (T)xmlSerializer.Deserialize(ms);
				}
			}
			return  (T)resource;
		}
		/// <summary>
		/// Convert object from XmlString
		/// </summary>
		public static T XmlToObject<T>( string strXml )
		{
			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, no external resources referenced by the string are fetched while
			// it loads.
			xmlDocument.XmlResolver = null;
			// A string that is not well-formed XML throws XmlException here.
			xmlDocument.LoadXml(strXml);
			return XmlToObject<T>(xmlDocument.DocumentElement);
		}
		#endregion

		#region ToXmlAnyElement:   to Xml Element
		/// <summary>
		/// Convert Object to XmlElement
		/// </summary>
		public static XmlElement ObjectToXml( object resource )
		{
			// A null input gives null.
			if (null == resource)
				return null;

			// An element is returned as the same instance, not a copy.
			if (resource is XmlElement)
				return resource as XmlElement;

			if (resource is XmlNode)
				return resource as XmlElement;

			XmlDocument xmlDoc = new XmlDocument();

			using (MemoryStream ms = new MemoryStream())
			{
				XmlWriter xmlWriter = XmlWriter.Create(ms, null);
				// The runtime type of the object is serialized, not its declared type.
				XmlSerializer xmlSerializer = new XmlSerializer(resource.GetType());

				xmlSerializer.Serialize(xmlWriter, resource);
				ms.Position = 0;
				xmlDoc.Load(ms);
			}
			return xmlDoc.DocumentElement;
		}

        /// <summary>
        /// Convert Object to XmlElement but within a wrapper root element.
        /// This can be used to convert the object to an XmlElement
        /// that can then be embedded into a XmlNode with an -any element tag
        /// without getting the error:
        /// "After element[object], Xml intermediate definition must exist"
        /// </summary>
        /// <param name="resource"></param>
        /// <returns></returns>
        public static XmlElement ObjectToXmlAnyElement(object resource)
        {
            if (null == resource)
                return null;

            if (resource is XmlElement)
                return resource as XmlElement;

            if (resource is XmlNode)
                return resource as XmlElement;

            XmlDocument xmlDoc = new XmlDocument();

            using (MemoryStream ms = new MemoryStream())
            {
                XmlWriter xmlWriter = XmlWriter.Create(ms, null);
                // The object is written inside a <root> wrapper. The returned element is that
                // wrapper, and the serialized object is its only child.
                xmlWriter.WriteStartElement("root");
                XmlSerializer xmlSerializer = new XmlSerializer(resource.GetType());

                xmlSerializer.Serialize(xmlWriter, resource);
                xmlWriter.WriteEndElement();
                // The writer buffers, so it must be flushed before the stream is rewound and
                // loaded.
                xmlWriter.Flush();

                ms.Position = 0;
                xmlDoc.Load(ms);
            }
            return xmlDoc.DocumentElement;
        }
		#endregion

		#region  XmlElement  -->  sub child element XmlElement
		/// <summary>
		/// get XmlElement child from elementParent  by the strChildElementTagName
		/// </summary>
		public static XmlElement ToChildXmlElement(XmlElement elementParent, string strChildElementTagName ) 
		{
			return ToChildXmlElement(elementParent, strChildElementTagName, false);
		}

		/// <summary>
		/// get Child XmlElement from elementParent  by the strChildElementTagName
		/// Converts the elementParent from an XmlElement object to a nested XmlElement with an 
		/// elment tag provided in the strChildElementTagName variable.
		/// </summary>
		/// <param name="elementParent">The source XmlElement </param>
		/// <param name="strChildElementTagName">The child element tag to retrieve. 
		///				This is the accessor to retrieve the XmlElement object</param>
		/// <param name="bInnerXml">forget the first XmlElement element tag</param>
		/// <returns>An instance to the XmlElement object</returns>
		public static XmlElement ToChildXmlElement(XmlElement elementParent, string strChildElementTagName, bool bInnerXml)
		{
			// GetElementsByTagName searches all descendants, not just direct children. Only the
			// first match in document order is used.
			XmlNodeList elemList = elementParent.GetElementsByTagName(strChildElementTagName);
			if (elemList != null)
			{
				// When nothing matches, the indexer yields null and the method returns null.
				XmlElement element = elemList[0] as XmlElement;
				if (element != null)
				{
					// With bInnerXml true, only the content is reloaded. That content must have
					// exactly one top-level element, or LoadXml throws XmlException.
					string s = (bInnerXml) ? element.InnerXml : element.OuterXml;
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(s);
					// The result belongs to a new document, so changes to it do not reach the
					// parent's document.
					return xmlDoc.DocumentElement;
				}
			}
			return null;
		}
		#endregion

		#region  XmlElement -->  Object
		/// <summary>
		/// Convert an XmlElement to an Obejct (why generics? because you can return any type)
		/// 
		/// Wrapper method that is required if will be taking a partial
		/// element that is not complete with a root element. This will
		/// wrap the element in a root and create the required XmlDocument
		/// to handle the reply.
		/// </summary>
		/// <typeparam name="T">An Object </typeparam>
		/// <param name="elementNamed">If the object is actually a type of XmlElement, then this
		/// XmlElement will be converted to the object of type T.
		/// </param>
		/// <param name="bUnnamed">Indicates wether the parameter XmlElement parameter has
		/// a name - i.e. the root tags have been removed
		/// 
		/// This may be used when an element of the XML document has been selected or retrieved
		/// (a nested element or one of its children) that contains the object, but without the
		/// full parent XmlDocument a new XmlDocument must be create and wrapped with a root element.
		/// </param>
		/// <returns>The object of type T</returns>
		public static T XmlToObject<T>(XmlElement elementNamed, bool bUnnamed)
		{
			return XmlToObject<T>(elementNamed, bUnnamed, false);
		}
		/// <summary>
		/// Convert an XmlElement to an Obejct (why generics? because you can return any type)
		/// 
		/// Wrapper method that is required if will be taking a partial
		/// element that is not complete with a root element. This will
		/// wrap the element in a root and create the required XmlDocument
		/// to handle the reply.
		/// </summary>
		/// <typeparam name="T">An Object </typeparam>
		/// <param name="elementNamed">If the object is actually a type of XmlElement, then this
		/// XmlElement will be converted to the object of type T.
		/// </param>
		/// <param name="bUnnamed">Indicates wether the parameter XmlElement parameter has
		/// a name - i.e. the root tags have been removed
		/// 
		/// This may be used when an element of the XML document has been selected or retrieved
		/// (a nested element or one of its children) that contains the object, but without the
		/// full parent XmlDocument a new XmlDocument must be create and wrapped with a root element.
		/// </param>
		/// <param name="bInnerXml">true = InnerXml, false = OuterXml</param>
		/// <returns>The object of type T</returns>
		public static T XmlToObject<T>(XmlElement elementNamed, bool bUnnamed, bool bInnerXml)
		{
			// When true, the element is copied into a standalone document before conversion.
			// Otherwise it is passed on as it is.
			if (true == bUnnamed)
			{
				// the string may be wrapped in the element but without the actual root element tags.
				// For example, input may be return by an XmlElement select return but since it is
				// wrapped in the element <Code> </Code> the name has been removed.
				string s = (bInnerXml) ? elementNamed.InnerXml : elementNamed.OuterXml;
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.LoadXml(s);
				XmlElement documentElement = xmlDoc.DocumentElement;

				return XmlToObject<T>(documentElement);
			}
			else
			{
				return XmlToObject<T>(elementNamed);
			}
		}
		#endregion

		#region XmlElement -->  Object convert for  child element
		/// <summary>
		/// Convert the child XmlElement named elementParent.strChildElementTagName to
		/// an object of type T
		/// </summary>
		/// <typeparam name="T">A .Net type</typeparam>
		/// <param name="elementParent">The parent XmlElement to query for a child
		/// XmlElement that has an element tag of <paramref name="strChildElementTagName"/>.
		/// </param>
		/// <param name="strChildElementTagName">The element tag that the child XmlElement will have.
		/// Using this element tag the child XmlElement can be queried and converted into an
		/// object of type T.
		/// </param>
		/// <returns>The child XmlElement converted to an object of type T</returns>
		public static T XmlChildElementToObject<T>(XmlElement elementParent,
			string strChildElementTagName)
		{
			XmlNodeList elemList = elementParent.GetElementsByTagName(strChildElementTagName);
			if (elemList != null)
			{
				XmlElement element = elemList[0] as XmlElement;
				if (element != null)
				{
					return XmlToObject<T>(element);
				}
			}
			// When no descendant matches, default(T) is returned, which is null for reference
			// types and zero for numbers.
			return default(T);
		}

		/// <summary>
		/// Convert the child XmlElement named
		/// elementParent.strChildElementTagName to an object of type T
		/// </summary>
		/// <typeparam name="T">A .Net type</typeparam>
		/// <param name="elementParent">The parent XmlElement to query for a child
		/// XmlElement that has an element tag of <paramref name="strChildElementTagName"/>.
		/// </param>
		/// <param name="strChildElementTagName">The element tag that the child XmlElement will have.
		/// Using this element tag the child XmlElement can be queried and converted into an
		/// object of type T.
		/// </param>
		/// <param name="bUnnamed">
		/// When true, the child XmlElement is reloaded into a new XmlDocument
		/// before it is converted.
		/// </param>
		/// <returns>The child XmlElement converted to an object of type T</returns>
		public static T XmlChildElementToObject<T>(XmlElement elementParent,
			string strChildElementTagName, bool bUnnamed)
		{
			return XmlChildElementToObject<T>(elementParent, strChildElementTagName, bUnnamed, false);
		}

		/// <summary>
		/// Convert the child XmlElement named
		/// elementParent.strChildElementTagName to an object of type T
		/// </summary>
		/// <typeparam name="T">A .Net type</typeparam>
		/// <param name="elementParent">The parent XmlElement to query for a child
		/// XmlElement that has an element tag of <paramref name="strChildElementTagName"/>.
		/// </param>
		/// <param name="strChildElementTagName">The element tag that the child XmlElement will have.
		/// Using this element tag the child XmlElement can be queried and converted into an
		/// object of type T.
		/// </param>
		/// <param name="bUnnamed">
		/// When true, the child XmlElement is reloaded into a new XmlDocument
		/// before it is converted.
		/// </param>
		/// <param name="bInnerXml">true = InnerXml, false = OuterXml</param>
		/// <returns>The child XmlElement converted to an object of type T</returns>
		public static T XmlChildElementToObject<T>(XmlElement elementParent,
			string strChildElementTagName, bool bUnnamed, bool bInnerXml)
		{
			XmlNodeList elemList = elementParent.GetElementsByTagName(strChildElementTagName);
			if (elemList != null)
			{
				XmlElement element = elemList[0] as XmlElement;
				if (element != null)
				{
					return XmlToObject<T>(element, bUnnamed, bInnerXml);
				}
			}
			return default(T);
		}
		#endregion


		/// <summary>
		/// Convert Object to XmlString
		/// </summary>
		public static string ObjectToXmlString( object resource )
		{
			// A null resource gives an empty string, not null.
			string strXml = string.Empty;
			XmlElement xmlElement = ObjectToXml(resource);
			if (null != xmlElement)
			{
				strXml = xmlElement.OuterXml;
			}
			return strXml;
		}
	}
}
