/*
 * Builds a WCF XPathMessageFilter that matches elements in the "b" namespace, named by DataType,
 * whose text equals one of the configured values, optionally ignoring case.
 * CreateXPathMessageFilter picks DataValue or DataValues, and both paths feed the list overload.
 * That overload joins one equality test per value with "or" and pairs the expression with a
 * namespace manager that maps the prefixes used in it. When no value is configured, no filter is
 * built and null is returned.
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
    public class InternalXPathFilterAdapter
    {
        /// <summary>
        /// Event DataType
        /// </summary>
        public string DataType { get; set; }

        /// <summary>
        /// Event Value
        /// </summary>
        public string DataValue { get; set; }

        /// <summary>
        /// List of Event Values
        /// </summary>
        public List<string> DataValues { get; set; }

        /// <summary>
        /// Get/Set input filter is case invariant
        /// </summary>
        public bool CaseInvariant { get; set; }

        #region CTOR

        public InternalXPathFilterAdapter(string xPathFilterDataType, string value)
        {
            DataType = xPathFilterDataType;
            DataValue = value;
        }

        public InternalXPathFilterAdapter(string xPathFilterDataType, List<string> values)
        {
            DataType = xPathFilterDataType;
            DataValues = values;
        }

        public InternalXPathFilterAdapter(string xPathFilterDataType, string value, bool caseInvariant)
        {
            DataType = xPathFilterDataType;
            DataValue = value;
            CaseInvariant = caseInvariant;
        }

        public InternalXPathFilterAdapter(string xPathFilterDataType, List<string> values, bool caseInvariant)
        {
            DataType = xPathFilterDataType;
            DataValues = values;
            CaseInvariant = caseInvariant;
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Create a XPath message filter
        /// </summary>
        public XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xPathFilter = null;

            // A non-empty DataValue takes priority over DataValues when both are set; an empty
            // string counts as unset.
            if (!string.IsNullOrEmpty(DataValue))
            {
                xPathFilter = CreateXPathMessageFilterDataInput(DataType, DataValue, CaseInvariant);
            }
            else if (DataValues != null && DataValues.Count > 0)
            {
                xPathFilter = CreateXPathMessageFilterDataInput(DataType, DataValues, CaseInvariant);
            }

            // Null when neither DataValue nor a non-empty DataValues list was supplied, so callers
            // must check the result.
            return xPathFilter;
        }

        #endregion

        #region Private Helper Methods

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(string xPathFilterDataType, string strValue, bool caseInvariant)
        {
            // Wrapping the single value in a list lets both inputs share one expression builder.
            return CreateXPathMessageFilterDataInput(xPathFilterDataType, new List<string> { strValue }, caseInvariant);
        }

        private static XPathMessageFilter CreateXPathMessageFilterDataInput(string xPathFilterDataType, List<string> listValues, bool caseInvariant)
        {
            string filterExpression = CreateFilterExpression(listValues, caseInvariant);

            // DataType is inserted as is, so it must be a valid element name. For example,
            // DataType "Severity" with values ["A","B"] yields //b:Severity[. = "A" or . = "B"].
            return new XPathMessageFilter("//b:" + xPathFilterDataType + "[" + filterExpression + "]", CreateXmlNamespaceManager());
        }

        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < filters.Count; i++)
            {
                if (i > 0)
                {
                    stringBuilder.Append(" or ");
                }

                string filter = filters[i];
                if (caseInvariant)
                {
                    // translate maps each distinct uppercase letter of the value to its lowercase
                    // form, so node text is compared in lowercase. For example, "Ab" gives
                    // lowerLetters "ab" and upperLetters "AB", producing translate(., "AB","ab")
                    // = "ab", which matches "ab", "AB", "aB" and "Ab".
                    string lowerLetters = new string(filters[i].ToLowerInvariant().Distinct().ToArray());
                    string upperLetters = lowerLetters.ToUpperInvariant();

                    stringBuilder.AppendFormat("translate(., {0},{1})  = {2}", ToXPathLiteral(upperLetters), ToXPathLiteral(lowerLetters), ToXPathLiteral(filters[i].ToLowerInvariant()));
                }
                else
                {
                    // Case-sensitive path: the node's string value must equal the literal exactly.
                    stringBuilder.AppendFormat(". = {0}", ToXPathLiteral(filter));
                }
            }

            return stringBuilder.ToString();
        }

        private static string ToXPathLiteral(string value)
        {
            // A null value becomes the empty literal "".
            value = value ?? string.Empty;
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            // Reached only when the value contains a double quote, so single quotes are used if
            // the value has none.
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            // The value holds both quote kinds, so it is split at each double quote and rebuilt
            // with concat. For example, a"b'c becomes concat("a", '"', "b'c").
            return "concat(\"" + value.Replace("\"", "\", '\"', \"") + "\")";
        }

        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // A default TrackEntry is serialized and parsed only to obtain a name table, which the
            // namespace manager is built on.
            TrackEntry trackEntry = new TrackEntry();
            string xml = ConvertToXml(trackEntry);
            XmlTextReader reader = new XmlTextReader(xml, XmlNodeType.Document, null);
            XPathNavigator navigator = new XPathDocument(reader).CreateNavigator();

            if (navigator.NameTable != null)
            {
                XmlNamespaceManager namespaceManager = new XmlNamespaceManager(navigator.NameTable);
                // Prefix "b" is the one the filter expression relies on; the others are registered
                // alongside it.
                namespaceManager.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
                namespaceManager.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
                namespaceManager.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
                namespaceManager.AddNamespace("h", "http://vendor.example/Oib/SubscriptionTopic");
                namespaceManager.AddNamespace("b", "http://vendor.example/OIB/2009/06/Monitoring/Contracts/Data");

                return namespaceManager;
            }

            // Null only if the parsed document exposes no name table.
            return null;
        }

        private static string ConvertToXml<T>(T valvirioData)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof (T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, valvirioData);
                // Encoding.Default turns the serializer's bytes into the string that XmlTextReader
                // then parses.
                return Encoding.Default.GetString(stream.ToArray());
            }
        }

        #endregion
    }
}
