/*
 * Builds a WCF XPathMessageFilter that matches messages whose element of a chosen kind, in the
 * namespace bound to prefix b, has text equal to one of the given values. The element name is the
 * XPathFilterDataType member name, and the values come from DataValue or DataValues. CaseInvariant
 * switches the comparison to one that goes through XPath translate. Prefixes are resolved by a
 * namespace manager built on the name table of a document serialized from a default TrackEntry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Cyretix.As.Oib.Monitoring.Proxy.Business.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    public class XPathFilterAdapter
    {
        public XPathFilterDataType DataType { get; set; }
        public string          DataValue { get; set; }
        public List<string> DataValues { get; set; }
        public bool   CaseInvariant{ get; set; }

        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, string value)
        {
            DataType  = xPathFilterDataType;
            DataValue = value;
        }

        public XPathFilterAdapter(string xPathFilterDataType, string value)
        {
            // Enum.Parse here is case-sensitive and also takes numeric strings: "StationId" and
            // "3" both give StationId, while "stationid" throws ArgumentException.
            DataType  = (XPathFilterDataType) Enum.Parse(typeof(XPathFilterDataType), xPathFilterDataType);
            DataValue = value;
        }

        public XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xPathMessageFilter = null;
            // A non-empty DataValue wins; DataValues is used only otherwise and only when it has
            // items, and with neither the result is null.
            if (!string.IsNullOrEmpty(DataValue))
            {
                xPathMessageFilter = CreateXPathMessageFilterDataInput(DataType, DataValue, CaseInvariant);
            }
            else if (DataValues != null && DataValues.Count > 0)
            {
                xPathMessageFilter = CreateXPathMessageFilterDataInput(DataType, DataValues, CaseInvariant);
            }
            return xPathMessageFilter;
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(XPathFilterDataType xPathFilterDataType,
                                                   string   strValue, bool caseInvariant)
        {
            return CreateXPathMessageFilterDataInput(xPathFilterDataType, new List<string> { strValue }, caseInvariant);
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(XPathFilterDataType xPathFilterDataType, List<string> listValues, bool caseInvariant)
        {
            string expression = CreateFilterExpression(listValues, caseInvariant);
            // Example: StationId with values A and B, case-sensitive, gives //b:StationId[. = "A"
            // or . = "B"].
            return new XPathMessageFilter(string.Format("//b:{0}[{1}]", xPathFilterDataType, expression), CreateXmlNamespaceManager());
        }

        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            StringBuilder expression = new StringBuilder();
            for (int i = 0; i < filters.Count; i++)
            {
                if (i > 0)
                {
                    expression.Append(" or ");
                }
                string strval = filters[i];
                if (caseInvariant)
                {
                    // Example: "Abba" lowers to "abba", Distinct keeps "ab" in first-seen order,
                    // and the term becomes translate(., 'AB','ab')  = "abba", so node text "ABBA"
                    // also matches.
                    string low   = new string(strval.ToLowerInvariant().Distinct().ToArray());
                    string upper = low.ToUpperInvariant();
                    expression.AppendFormat("translate(., '{0}','{1}')  = \"{2}\"",upper, low, strval.ToLowerInvariant());
                }
                else
                {
                    expression.AppendFormat(". = \"{0}\"", strval);
                }
            }
            return expression.ToString();
        }
        private static string ConvertToXml<T>(T siplaceData)
        {
            var serializer   = new DataContractSerializer(typeof(T));
            using (var memoryStream = new MemoryStream())
            {
                serializer.WriteObject(memoryStream, siplaceData);
                return Encoding.Default.GetString(memoryStream.ToArray());
            }

        }
        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // Only the navigator's NameTable is used; the serialized TrackEntry just seeds it.
            XPathNavigator navigator = new XPathDocument(new XmlTextReader(ConvertToXml<TrackEntry>(new TrackEntry()), XmlNodeType.Document, null)).CreateNavigator();
            if (navigator.NameTable != null)
            {
                XmlNamespaceManager namespaceMgr = new XmlNamespaceManager(navigator.NameTable);
                // The generated expressions refer to elements through prefix b.
                namespaceMgr.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
                namespaceMgr.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
                namespaceMgr.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
                namespaceMgr.AddNamespace("h", "http://www.Siemens.com/Oib/SubscriptionTopic");
                namespaceMgr.AddNamespace("b", "http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data");
                return namespaceMgr;
            }
            return null;
        }        
    }
    /// <summary>
    /// Member names become element names in the filter expression and are what the string
    /// constructor parses, so renaming a member changes both.
    /// </summary>
    public enum XPathFilterDataType
    {
        Isa95Path,
        LineFullPath,
        StationFullPath,
        StationId
    }
}
