using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Runtime.Serialization;
using System;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
    /// <summary>
    /// Builds an XPathMessageFilter that selects elements named after DataType in the "b" namespace
    /// whose text equals any of the given values. It can optionally ignore case.
    /// </summary>
    public class XPathFilterAdapter
    {
        /// <summary>
        /// Constructors without the caseInvariant argument leave CaseInvariant false, which means
        /// exact-case matching.
        /// </summary>
        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, string value)
        {
            DataType = xPathFilterDataType;
            DataValue = value;
        }

        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, List<string> values)
        {
            DataType = xPathFilterDataType;
            DataValues = values;
        }

        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, string value, bool caseInvariant)
        {
            DataType = xPathFilterDataType;
            DataValue = value;
            CaseInvariant = caseInvariant;
        }

        public XPathFilterAdapter(XPathFilterDataType xPathFilterDataType, List<string> values, bool caseInvariant)
        {
            DataType = xPathFilterDataType;
            DataValues = values;
            CaseInvariant = caseInvariant;
        }
        public XPathFilterDataType DataType { get; set; }
        public string DataValue { get; set; }
        public List<string> DataValues { get; set; }
        public bool CaseInvariant { get; set; }


        /// <summary>
        /// DataValue takes precedence over DataValues when both are set. Returns null when
        /// DataValue is null or empty and DataValues is null or has no items.
        /// </summary>
        public XPathMessageFilter CreateXPathMessageFilter()
        {
            XPathMessageFilter xPathMessageFilter = null;

            if (!string.IsNullOrEmpty(DataValue))
            {
                xPathMessageFilter = CreateXPathMessageFilterData_Input(DataType, DataValue, CaseInvariant);
            }
            else if (DataValues != null && DataValues.Count > 0)
            {
                xPathMessageFilter = CreateXPathMessageFilterData_Input(DataType, DataValues, CaseInvariant);
            }

            return xPathMessageFilter;
        }


        private static XPathMessageFilter CreateXPathMessageFilterData_Input(XPathFilterDataType xPathFilterDataType, string strValue, bool caseInvariant)
        {
            return CreateXPathMessageFilterData_Input(xPathFilterDataType, new List<string> { strValue }, caseInvariant);
        }

        /// <summary>
        /// DataType's ToString text becomes the element name. For example, type X with values "A1"
        /// and "b2" and case ignored set to false gives //b:X[. = "A1" or . = "b2"].
        /// </summary>
        private static XPathMessageFilter CreateXPathMessageFilterData_Input(XPathFilterDataType xPathFilterDataType,List<string> listValues, bool caseInvariant)
        {
            string strFilters = CreateFilterExpression(listValues, caseInvariant);

            string xpathExpr = string.Format("//b:{0}[{1}]", xPathFilterDataType, strFilters);
            var filter = new XPathMessageFilter(xpathExpr, CreateXmlNamespaceManager());

            return filter;
        }

        /// <summary>
        /// translate(., 'ABCDEFJHIJKLMNOPQRSTUVWXYZ', 'abcdefjhijklmnopqrstuvwxyz') = "abc"
        /// @see http://exslt.org/str/functions/to-upper/index.html
        /// 
        /// Ok, maybe a bit secret, but:
        /// we take identified any lower case letter per a node (data) -> 'abc' = ab and c = distinct  count() -> "abc" .. WOW thats secret 
        /// and convert it to upper -> 'ABC'
        /// and compare the upper case with translate( <data> , <upper 'ABC'> ,  <lower 'abc' ) -> "abc'
        /// 
        /// @ignore: 2014.09.27: Improved but in a backward-compatible way. It is guaranteed that only the filter-value is added to the output, no matter what case pattern is used
        /// 
        /// </summary>
        /// <param name="filters">the filter which will be added</param>
        /// <returns>XPath-Filter formulation string</returns>
        private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
        {
            // In case-invariant mode, only the letters that occur in the value are folded to lower
            // case. Example: "AbA" gives lower "aba", distinct "ab", upper "AB", and the term
            // translate(., "AB","ab") = "aba". Nodes "ABA" and "aBa" then match, while text with
            // other characters still differs. ToLower and ToUpper here use the current culture.
            var sb = new StringBuilder();

            for (int i = 0; i < filters.Count; i++)
            {

                // Terms are joined with " or ", so a node matches if it equals any one of the
                // values.
                if (i > 0)
                    sb.Append(" or ");

                string filter = filters[i];
                if (caseInvariant)
                {
                    string oldChars = new string(filter.ToLower().Distinct().ToArray());
                    string newChars = oldChars.ToUpper();
                    sb.AppendFormat("translate(., \"{0}\",\"{1}\")  = \"{2}\"",
                        newChars , oldChars , filter.ToLower());
                }
                else
                {
                    sb.AppendFormat(". = \"{0}\"", filter);
                }
                
            }
            return sb.ToString();
        }

        /// <summary>
        /// The namespace manager is created on the name table of a document parsed from a
        /// serialized empty TrackEntry. It registers the prefixes a, s, i, h and b. Returns null
        /// when the navigator has no name table; the XPathMessageFilter constructor then receives a
        /// null manager.
        /// </summary>
        private static XmlNamespaceManager CreateXmlNamespaceManager()
        {
            var trackEntry = new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry();
            // layout of <siplaceData> element is needed by Xml-Filter

            string strtrack = ConvertToXml(trackEntry);

            // create a clean xml document, create namespace names form that document and forget it again.
            // this is just because the forgetting of the namespace name table
            // a XPathMessageFilter copies the content, but I'm not sure, if I can implement this.
            XmlTextReader reader = new XmlTextReader(strtrack, XmlNodeType.Document, null);

            var document = new XPathDocument(reader);
            var editor = document.CreateNavigator();

            if (editor.NameTable != null)
            {
                var nsManager = new XmlNamespaceManager(editor.NameTable);

                nsManager.AddNamespace("a", @"http://www.w3.org/2005/08/addressing");
                nsManager.AddNamespace("s", @"http://www.w3.org/2003/05/soap-envelope");
                nsManager.AddNamespace("i", @"http://www.w3.org/2001/XMLSchema-instance");
                nsManager.AddNamespace("h", @"http://www.Siemens.com/Oib/SubscriptionTopic");
                // The "b" prefix must stay the same as the "//b:" prefix in the expression built
                // by CreateXPathMessageFilterData_Input.
                nsManager.AddNamespace("b", @"http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data");

                return nsManager;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Converts an object to a XML-Piece without extra namespace declarations
        /// </summary>
        /// <remarks>if no namespace is given the XML-String in
        /// <source>
        /// string strRacknumber = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\"><s:Header><a:Action s:mustUnderstand=\"1\">http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Service/UpdateStatus</a:Action></s:Header><s:Body><UpdateMachineStatusRequest xmlns=\"http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Service\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">
        //                                   <Data><sisData xmlns="http://www.siplace.com/OIB/2009/06/Monitoring/Contracts/Data"><MachineStatus i:type="MachineStatus"><CurrentStatus>
        //                                   <Data i:type="long">1</Data><MachineNumber>1</MachineNumber></CurrentStatus><PreviousStatus><Data i:type="long">0</Data><MachineNumber>1</MachineNumber></PreviousStatus>
        //                                   <Number>0</Number><TimeStamp>2009-10-13T07:49:44.93125+02:00</TimeStamp></MachineStatus></sisData></Data>
        //                               </UpdateMachineStatusRequest></s:Body></s:Envelope>";
        ///</source>
        /// is not recognized by the filter for updatestatus type.
        /// 
        /// </remarks>
        /// <typeparam name="T"></typeparam>
        /// <param name="siplaceData"></param>
        /// <returns></returns>
        private static string ConvertToXml<T>(T siplaceData)
        {
            // Serializes the object with a DataContractSerializer for the static type T and
            // returns the resulting XML as a string.
            var dataContractSerializer = new DataContractSerializer(typeof(T));

            using (var memoryStream = new MemoryStream())
            {
                dataContractSerializer.WriteObject(memoryStream, siplaceData);
                return Encoding.Default.GetString(memoryStream.ToArray());
            }

        }

    }
}
