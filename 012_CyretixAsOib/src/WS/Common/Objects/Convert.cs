/*
 * Converts between XmlElement nodes, XML text and objects using XmlSerializer, through static
 * helpers on a class that cannot be instantiated. The generic XmlToObject overloads all end in the
 * object-based overload. That overload writes an element into a UTF-8 memory stream and
 * deserializes it as T; the string, child-element and unnamed variants only locate or re-parse an
 * element first. ObjectToXml and ObjectToXmlAnyElement go the other way, serializing an object
 * into a memory stream and reloading it as an XmlDocument. ObjectToXmlString returns the outer XML
 * of that result.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace Cyretix.As.Oib.WS.Common.Objects
{
    public sealed class Convert // : IConvert
    {
        #region Constructor.

        /// <summary>
        /// Private constructor, because every member is static.
        /// </summary>
        private Convert()
        {

        }
        #endregion

        #region Public.

        /// <summary>
        /// When resource is an XmlElement and T is not object, the element is deserialized.
        /// Otherwise resource is cast directly to T. Example: XmlToObject&lt;object&gt;(element)
        /// returns the element itself, and a non-element value that is not a T throws
        /// InvalidCastException.
        /// </summary>
        public static T XmlToObject<T>(object resource)
        {
            if (resource is XmlElement && typeof(T) != typeof(object))
            {
                XmlElement tmp = resource as XmlElement;

                /* create the serializer */
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                /* convert to stream */
                using (MemoryStream stream1 = new MemoryStream())
                {
                    // The element is written into the stream and the stream is rewound, so the
                    // serializer reads the element as its document root. The element's name and
                    // namespace must therefore match what XmlSerializer expects for T.
                    XmlTextWriter xmlWriter1 = new XmlTextWriter(stream1, Encoding.UTF8);
                    tmp.WriteTo(xmlWriter1);
                    xmlWriter1.Flush();
                    stream1.Position = 0;

                    return (T)serializer.Deserialize(stream1);
                }
            }

            return (T)(resource);
        }

        public static T XmlToObject<T>(string strXml)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing XmlResolver stops the document from fetching external DTDs or entities
            // referenced by the text. Malformed text makes LoadXml throw XmlException.
            doc.XmlResolver = null;
            doc.LoadXml(strXml);

            return XmlToObject<T>(doc.DocumentElement);
        }

        /// <summary>
        /// Returns null for null input and returns an element unchanged. Any other object is
        /// serialized with an XmlSerializer for its runtime type and reloaded, so the result
        /// belongs to a new XmlDocument.
        /// </summary>
        public static XmlElement ObjectToXml(object resource)
        {
            if (resource != null)
            {
                if (resource is XmlElement)
                    return (resource as XmlElement);

                if (resource is XmlNode)
                    return (resource as XmlElement);

                XmlDocument xmlDoc1 = new XmlDocument();

                using (MemoryStream stream1 = new MemoryStream())
                {
                    XmlWriter xmlWriter1 = XmlWriter.Create(stream1);
                    XmlSerializer serializer1 = new XmlSerializer(resource.GetType());

                    serializer1.Serialize(xmlWriter1, resource);

                    /* load as XmlDocument */
                    stream1.Position = 0;
                    xmlDoc1.Load(stream1);
                }
                return xmlDoc1.DocumentElement;
            }
            return null;

        }

        /// <summary>
        /// Works like ObjectToXml, except that the serialized object is written inside an element
        /// named root. The returned element is that root, not the object's own element.
        /// </summary>
        public static XmlElement ObjectToXmlAnyElement(object resource)
        {
            if (resource != null)
            {
                if (resource is XmlElement)
                    return (resource as XmlElement);

                if (resource is XmlNode)
                    return (resource as XmlElement);

                XmlDocument xmlDoc1 = new XmlDocument();

                using (MemoryStream stream1 = new MemoryStream())
                {
                    XmlWriter xmlWriter1 = XmlWriter.Create(stream1);

                    xmlWriter1.WriteStartElement("root");

                    XmlSerializer serializer1 = new XmlSerializer(resource.GetType());

                    serializer1.Serialize(xmlWriter1, resource);

                    xmlWriter1.WriteEndElement();
                    // Flush moves the writer's buffered output into the stream before the stream
                    // is rewound and loaded.
                    xmlWriter1.Flush();

                    /* load as XmlDocument */
                    stream1.Position = 0;
                    xmlDoc1.Load(stream1);
                }
                return xmlDoc1.DocumentElement;
            }
            return null;

        }

        /// <summary>
        /// Defaults bInnerXml to false, so the child element itself, rather than its content,
        /// becomes the new root.
        /// </summary>
        public static XmlElement ToChildXmlElement(XmlElement elementParent, string strChildElementTagName)
        {
            return ToChildXmlElement(elementParent, strChildElementTagName, false);
        }

        public static XmlElement ToChildXmlElement(XmlElement elementParent, string strChildElementTagName, bool bInnerXml)
        {
            // GetElementsByTagName searches all descendants, not only direct children, and the
            // first match in document order is used. When nothing matches, the indexer yields null
            // and the method returns null.
            XmlNodeList pNodeList = elementParent.GetElementsByTagName(strChildElementTagName);
            if (pNodeList != null)
            {
                XmlElement pElementChild = pNodeList[0] as XmlElement;
                if (pElementChild != null)
                {
                    // With bInnerXml, the child's content must form exactly one element, because
                    // LoadXml rejects text with no root or several roots. Example: for
                    // <Box><Item/></Box>, the inner XML gives an Item root and the outer XML gives
                    // a Box root.
                    string sTmp = (bInnerXml) ? pElementChild.InnerXml : pElementChild.OuterXml;

                    XmlDocument doc1 = new XmlDocument();
                    doc1.LoadXml(sTmp);
                    return doc1.DocumentElement;
                }
            }
            return null;
        }


        public static T XmlToObject<T>(XmlElement elementNamed, bool bUnnamed)
        {
            return XmlToObject<T>(elementNamed, bUnnamed, false);
        }

        public static T XmlToObject<T>(XmlElement elementNamed, bool bUnnamed, bool bInnerXml)
        {
            // Unnamed mode re-parses the outer or inner XML into a fresh document, so that it is
            // deserialized as a standalone root. Otherwise the element is passed on as it is.
            if (bUnnamed)
            {
                string sTemp = (bInnerXml) ? elementNamed.InnerXml : elementNamed.OuterXml;
                XmlDocument doc1 = new XmlDocument();
                doc1.LoadXml(sTemp);

                return XmlToObject<T>(doc1.DocumentElement);
            }

            return XmlToObject<T>(elementNamed);
        }

        public static T XmlChildElementToObject<T>(XmlElement elementParent, string strChildElementTagName)
        {
            // Uses the same descendant search as ToChildXmlElement. When no element matches, it
            // returns default(T), which is null for reference types.
            XmlNodeList pNodeList = elementParent.GetElementsByTagName(strChildElementTagName);
            if (pNodeList != null)
            {
                XmlElement pElementChild = pNodeList[0] as XmlElement;
                if (pElementChild != null)
                {
                    return XmlToObject<T>(pElementChild);
                }
            }
            return default(T);
        }

        public static T XmlChildElementToObject<T>(XmlElement elementParent, string strChildElementTagName, bool bUnnamed)
        {
            return XmlChildElementToObject<T>(elementParent, strChildElementTagName, bUnnamed, false);
        }

        /// <summary>
        /// Combines the child search with the unnamed and inner-XML options of XmlToObject.
        /// </summary>
        public static T XmlChildElementToObject<T>(XmlElement elementParent, string strChildElementTagName, bool bUnnamed, bool bInnerXml)
        {
            XmlNodeList pNodeList = elementParent.GetElementsByTagName(strChildElementTagName);
            if (pNodeList != null)
            {
                XmlElement pElementChild = pNodeList[0] as XmlElement;
                if (pElementChild != null)
                {
                    return XmlToObject<T>(pElementChild, bUnnamed, bInnerXml);
                }
            }
            return default(T);
        }
        /// <summary>
        /// Returns string.Empty rather than null when resource is null.
        /// </summary>
        public static string ObjectToXmlString(object resource)
        {
            string result1 = string.Empty;

            XmlElement xmlElementResult1 = ObjectToXml(resource);

            if (xmlElementResult1 != null)
            {
                result1 = xmlElementResult1.OuterXml;
            }
            return result1;
        }
        #endregion

    }
}
