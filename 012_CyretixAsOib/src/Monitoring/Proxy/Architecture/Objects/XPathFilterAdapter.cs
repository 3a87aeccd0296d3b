/*
 * Turns one or more string values into a WCF XPathMessageFilter that matches elements in the
 * namespace bound to prefix b whose local name is the DataType member name and whose text equals
 * any of the values, optionally ignoring case. CreateXPathMessageFilter picks the single value or
 * the list, CreateFilterExpression joins one comparison per value with or, ToXPathLiteral quotes
 * each value, and CreateXmlNamespaceManager supplies the prefixes the expression uses.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	public class XPathFilterAdapter
	{
		#region Constructors (4) 

		/// <summary>
		/// CaseInvariant stays false unless a caseInvariant overload is used; the properties can
		/// still be changed later, since the filter is only built when CreateXPathMessageFilter
		/// runs.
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

		#endregion Constructors

		#region Properties (4) 

		public XPathFilterDataType DataType { get; set; }

		public string DataValue { get; set; }

		public List<string> DataValues { get; set; }

		public bool CaseInvariant { get; set; }

		#endregion Properties

		#region Public Methods (1) 

		public System.ServiceModel.Dispatcher.XPathMessageFilter CreateXPathMessageFilter()
		{
			System.ServiceModel.Dispatcher.XPathMessageFilter xPathMessageFilter = null;
			// A non-empty DataValue takes precedence and DataValues is then ignored; when both are
			// empty, null is returned.
			if (!string.IsNullOrEmpty(DataValue))
			{
				xPathMessageFilter =
						CreateXPathMessageFilterDataInput(DataType, DataValue, CaseInvariant);
			}
			else if (DataValues != null && DataValues.Count > 0)
			{
				xPathMessageFilter = CreateXPathMessageFilterDataInput(DataType, DataValues,
						CaseInvariant);
			}
			return xPathMessageFilter;
		}
		#endregion Public Methods

		#region Private Methods (4) 

		private static System.ServiceModel.Dispatcher.XPathMessageFilter
				CreateXPathMessageFilterDataInput(XPathFilterDataType xPathFilterDataType, string strValue,
						bool caseInvariant)
		{
			return CreateXPathMessageFilterDataInput(xPathFilterDataType, new List<string> { strValue },
					caseInvariant);
		}

		private static System.ServiceModel.Dispatcher.XPathMessageFilter
				CreateXPathMessageFilterDataInput(XPathFilterDataType xPathFilterDataType,
						List<string> listValues, bool caseInvariant)
		{
			var filterExpression = CreateFilterExpression(listValues, caseInvariant);
			// Example: DataType member T with values "a" and "b" gives //b:T[. = "a" or . = "b"].
			return new System.ServiceModel.Dispatcher.XPathMessageFilter(string.Format("//b:{0}[{1}]", xPathFilterDataType, filterExpression), CreateXmlNamespaceManager());
		}

		private static string CreateFilterExpression(List<string> filters, bool caseInvariant)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < filters.Count; i++)
			{
				if (i > 0)
				{
					sb.Append(" or ");
				}
				var strFilter = filters[i];

				if (caseInvariant)
				{
					// makes the string distinct, so "test" is reduced to "tes" etc. since a character cannot be multiple times in a character set
					string strUnique = new string(strFilter.ToLower().Distinct().ToArray());
					// makes the string upper case of the unique string
					string strUpper = strUnique.ToUpper();
					// translate maps each upper-case letter of the value to its lower-case form
					// before comparing with the lowered value; for "Abba" the unique lower set is
					// "ab", giving translate(., "AB","ab")  = "abba", which matches ABBA, abba or
					// aBbA.
					sb.AppendFormat("translate(., {0},{1})  = {2}", ToXPathLiteral(strUpper), ToXPathLiteral(strUnique), ToXPathLiteral(strFilter.ToLower()));
				}
				else
				{
					sb.AppendFormat(". = {0}", ToXPathLiteral(strFilter));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// XPath 1.0 string literals have no escape sequence, so the quote kind absent from the
		/// value is chosen, and a value holding both is split with concat: He said "it's" becomes
		/// concat("He said ",'"',"it's",'"',""). Null is treated as empty and gives "".
		/// </summary>
		private static string ToXPathLiteral(string value)
		{
			value = value ?? string.Empty;
			if (!value.Contains("\""))
			{
				return "\"" + value + "\"";
			}
			if (!value.Contains("'"))
			{
				return "'" + value + "'";
			}
			return "concat(\"" + value.Replace("\"", "\",'\"',\"") + "\")";
		}

		/// <summary>
		/// A TrackEntry is serialized and loaded only to obtain a name table for the namespace
		/// manager; the five prefixes are then added, and null is returned if the navigator has no
		/// name table.
		/// </summary>
		private static XmlNamespaceManager CreateXmlNamespaceManager()
		{
			var xpathDocument =
				new XPathDocument(
					new XmlTextReader(
						ConvertToXml(new Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Sis.TrackEntry()),
						XmlNodeType.Document, null));
			XPathNavigator xPathNavigator = xpathDocument.CreateNavigator();
			if (xPathNavigator.NameTable != null)
			{
				var xmlnsm = new XmlNamespaceManager(xPathNavigator.NameTable);
				xmlnsm.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
				xmlnsm.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
				xmlnsm.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
				xmlnsm.AddNamespace("h", "http://www.Siemens.com/Oib/SubscriptionTopic");
				xmlnsm.AddNamespace("b", "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data");
				return xmlnsm;
			}
			return null;
		}

		/// <summary>
		/// DataContractSerializer writes into the memory stream, and the bytes are decoded with
		/// Encoding.Default into the returned string.
		/// </summary>
		private static string ConvertToXml<T>(T valvirioData)
		{
			var dcSerializer = new DataContractSerializer(typeof(T));
			using (var stream = new MemoryStream())
			{
				dcSerializer.WriteObject(stream, valvirioData);
				string rawSerializedObject = Encoding.Default.GetString(stream.ToArray());

				return rawSerializedObject;
			}
		}

		#endregion Private Methods
	}
}
