using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis;


namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    
    /// <summary>
    /// Provides simple means to create a filter to reduce the number of notifications. With mulitple filter (DataValues) the filter are used
    /// with "or" operator only; it is not possible to create complex nested expressions.
    /// </summary>
    public class XPathFilterAdapter
    {
        /// <summary>
        /// XPathFilterAdapter constructor with single filter value
        /// </summary>
        /// <param name="xPathFilterDataType">Type of data to filter.</param>
        /// <param name="value">Value of data to filter.</param>
        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, string value)
        {
            DataType = xPathFilterDataType;
            DataValue = value;
        }

        /// <summary>
        /// XPathFilterAdapter constructor to create filtering in serveral data values. 
        /// All filters will be created with logical conjunction (or-operator);
        /// it is not possible to create nested or even complex conjunctive normal form (e.g. not supported: ((a or b) and (c or d))
        /// </summary>
        /// <param name="xPathFilterDataType">Type of data to filter.</param>
        /// <param name="values">List with data values.</param>
        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, List<string> values)
        {
            DataType = xPathFilterDataType;
            DataValues = values;
        }

        /// <summary>
        /// XPathFilterAdapter constructor with single filter value.
        /// With caseInvariant != 0 filtering is done case invariant, means that XPath-Function ToLower or ToUpper is used.
        /// <remarks>
        /// If possible it is recommended to construct another expression to search with different cases
        /// </remarks>
        /// </summary>
        /// <param name="xPathFilterDataType">Type of data to filter.</param>
        /// <param name="value">Value of data to filter.</param>
        /// <param name="caseInvariant">Filter is case invariant.</param>
        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, string value, bool caseInvariant)
        {
            DataType = xPathFilterDataType;
            DataValue = value;
            CaseInvariant = caseInvariant;
        }

        /// <summary>
        /// XPathFilterAdapter constructor to create filtering in serveral data values. 
        /// All filters will be created with logical conjunction (or-operator);
        /// it is not possible to create nested or even complex conjunctive normal form (e.g. not supported: ((a or b) and (c or d))
        /// With caseInvariant != 0 filtering is done case invariant, means that XPath-Function ToLower is used.
        /// <remarks>
        /// If possible it is recommended to construct another expression to search with different cases
        /// </remarks>
        /// </summary>        /// <param name="xPathFilterDataType">Type of data to filter.</param>
        /// <param name="values">List with data values.</param>
        /// <param name="caseInvariant">Filter is case invariant.</param>
        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, List<string> values, bool caseInvariant)
        {
            DataType = xPathFilterDataType;
            DataValues = values;
            CaseInvariant = caseInvariant;
        }


        /// <summary>
        /// Indicates the type of data to filter.
        /// </summary>
        public XPathFilterDataType DataType { get; set; }
        /// <summary>
        /// Indicates the single data value to filter.
        /// </summary>
        public string DataValue { get; set; }
        /// <summary>
        /// Vector with multiple data values to filter.
        /// </summary>
        public List<string> DataValues { get; set; }

        /// <summary>
        /// Configures filtering to search in a case insensitive manner.
        /// </summary>
        public bool CaseInvariant { get; set; }

        /// <summary>
        /// Create XPathMessageFilter with settings from this adapter.
        /// </summary>
        /// <returns>Configured XPathMessageFilter</returns>
        public XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xPathMessageFilter = null;
            // DataValue takes priority; DataValues is used only when DataValue is null or empty,
            // and with neither set the result is null, meaning no filter.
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


        /// <summary>
        /// Create an XPathMessageFilter
        /// </summary>
        /// <param name="xPathFilterDataType">XPath Data Type</param>
        /// <param name="strValue">Element value to filter</param>
        /// <param name="caseInvariant">Search with ignoring cases</param>
        /// <returns></returns>
        static XPathMessageFilter CreateXPathMessageFilterDataInput(XPathFilterDataType xPathFilterDataType,
                                                                           string strValue, bool caseInvariant)
        {
            return CreateXPathMessageFilterDataInput(xPathFilterDataType, new List<string>() {strValue}, caseInvariant);
        }


        /// <summary>
        /// Create an XPathMessageFilter
        /// </summary>
        /// <param name="xPathFilterDataType">XPath Data Type</param>
        /// <param name="listValues">Element values to filter</param>
        /// <param name="caseInvariant">Search with ignoring cases</param>
        /// <returns></returns>
        static XPathMessageFilter CreateXPathMessageFilterDataInput(XPathFilterDataType xPathFilterDataType,
                                                                           List<string> listValues, bool caseInvariant)
        {
            string filterExpression = CreateFilterExpression(listValues, caseInvariant);
            // Matches any element of the given type name in the "b" namespace with one of the
            // values, e.g. "//b:Station[. = \"A\" or . = \"B\"]" for two values.
            return new XPathMessageFilter(string.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression), CreateXmlNamespaceManager());
            
           
        }


        /// <summary>
        /// Values go inside double quotes unescaped, so a value containing a double quote breaks
        /// the expression.
        /// </summary>
        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            StringBuilder result = new StringBuilder();
            for (int iterator = 0; iterator < filters.Count; iterator++)
            {
                if (iterator > 0)
                    result.Append(" or ");

                string filter = filters[iterator];
                if(caseInvariant)
                {
                    // Distinct keeps each character once so the translate maps stay short and
                    // aligned; for "Ab" lower is "ab", upper "AB", giving translate(., "AB","ab")
                    // = "ab".
                    string lowerFilter = new string(filter.ToLowerInvariant().Distinct().ToArray());
                    string upperFilter = lowerFilter.ToUpperInvariant();
                    // Only characters that occur in the filter value are folded, which is enough
                    // to compare the element text against that value.
                    result.AppendFormat("translate(., \"{0}\",\"{1}\")  = \"{2}\"", upperFilter, lowerFilter, filter.ToLowerInvariant());
                    
                }else
                {
                    result.AppendFormat(". = \"{0}\"", filter);
                }
            }

            return result.ToString();
        }


        static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            // Serializing an empty TrackEntry supplies a name table for the namespace manager; the
            // manager is filled only with the fixed prefixes below.
            var xmlDoc = new XPathDocument(new XmlTextReader(
                ConvertToXml<TrackEntry>(new TrackEntry()), 
                XmlNodeType.Document, 
                null));

            var nav = xmlDoc.CreateNavigator();

            if (nav.NameTable != null)
            {
                var manager = new XmlNamespaceManager(nav.NameTable);

                manager.AddNamespace("a", @"http://www.w3.org/2005/08/addressing");
                manager.AddNamespace("s", @"http://www.w3.org/2003/05/soap-envelope");
                manager.AddNamespace("i", @"http://www.w3.org/2001/XMLSchema-instance");
                manager.AddNamespace("h", @"http://www.Siemens.com/Oib/SubscriptionTopic");
                // The "b" prefix is the one used by the generated filter expression.
                manager.AddNamespace("b", @"http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data");

                return manager;
            }
            return null;
        }

        static string ConvertToXml<T>(T valvirioData)
        {
            var ser = new DataContractSerializer(typeof(T));

            using (var stream = new MemoryStream())
            {
                ser.WriteObject(stream, valvirioData);
                // Encoding.Default is the system ANSI code page, which is enough here since only
                // the name table of the parsed result is used.
                return Encoding.Default.GetString(stream.ToArray());
            }
        }

        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            // Errors while formatting are swallowed, so ToString returns whatever was built up to
            // that point.
            try
            {
                strBuilder.AppendFormatSafe("DataType:'{0}'", DataType);
                strBuilder.AppendFormatSafe("CaseInvariant:'{0}'", CaseInvariant);
                if (!string.IsNullOrEmpty(DataValue))
                {
                    strBuilder.AppendFormatSafe("DataValue:'{0}'", DataValue.Log());
                }
                else if (DataValues != null && DataValues.Count > 0)
                {
                    strBuilder.AppendFormatSafe("DataValues:'{0}'", DataValues.Log());
                }
            }
            catch
            {
            }

            return strBuilder.ToString();
        }
    }
}
