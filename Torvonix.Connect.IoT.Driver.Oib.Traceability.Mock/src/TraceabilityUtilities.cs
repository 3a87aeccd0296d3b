using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Data;
using www.valvirio.com.OIB._2012._03.Traceability.Contracts.Service;
using System.ServiceModel.Dispatcher;

namespace Torvonix.Connect.IoT.Driver.Oib.Traceability
{
	/// <summary>
	/// TraceabilityUtilities class
	/// </summary>
	public static class TraceabilityUtilities
	{
		/// <summary>
		/// Creates a List of objects using given Subscription Data
		/// </summary>
		/// <typeparam name="T1">Target list object class</typeparam>
		/// <typeparam name="T2">Source Data class</typeparam>
		/// <param name="traceabilityOIBDataList" >Source data</param>
		/// <returns>An objects list containing all the subscribed data using T1 type.</returns>
		public static List<T1> LoadTraceabilityData<T1, T2>(T2[] traceabilityOIBDataList)
		{
			List<T1> result = new List<T1>();

			foreach (var traceabilityData in traceabilityOIBDataList)
			{
				// T1 must have a public constructor that takes one T2, or Activator throws at
				// runtime. An empty input gives an empty list; a null array throws.
				result.Add((T1)Activator.CreateInstance(typeof(T1), traceabilityData));
			}

			return result;
		}

		/// <summary>
		/// Creates a List of objects using given Subscription Data
		/// </summary>
		/// <typeparam name="T1">Target list object class</typeparam>
		/// <typeparam name="T2">Source Data class</typeparam>
		/// <typeparam name="T3">Auxiliar information used in the creation process</typeparam>
		/// <param name="traceabilityOIBDataList" >Source data</param>
		/// <param name="auxiliarInformation">Auxiliar information used in the creation process</param>
		/// <returns>An objects list containing all the subscribed data using T1 type.</returns>
		public static List<T1> LoadTraceabilityData<T1, T2, T3>(T2[] traceabilityOIBDataList, List<T3> auxiliarInformation)
		{
			List<T1> result = new List<T1>();
			foreach (var traceabilityData in traceabilityOIBDataList)
			{
				// T1 needs a constructor of (T2, List<T3>); the same auxiliary list is passed to
				// every element.
				result.Add((T1)Activator.CreateInstance(typeof(T1), traceabilityData, auxiliarInformation));
			}

			return result;
		}


		/// <summary>
		/// Creats a XPath filter using given line or station name
		/// </summary>
		/// <param name="lineName">line name</param>
		/// <param name="stationName">statioan name</param>
		/// <returns>XPathMessageFilter</returns>
		public static XPathMessageFilter CreateXPathFilter(string lineName = null, string stationName = null)
		{
			// both cannot be null
			string value = null;

			// The line name takes precedence; the station name is used only when the line name is
			// null or empty.
			if (!String.IsNullOrEmpty(lineName))
			{
				value = $"Line[.=\"{lineName}\"]";
			}
			else if (!String.IsNullOrEmpty(stationName))
			{
				// The station name is matched against the Station element.
				value = $"Station[.=\"{stationName}\"]";
			}

			// If both names are null or empty, no filter is built and null is returned.
			if (value != null)
			{
				// This document is parsed only to get a NameTable for the namespace manager; its
				// content is not used for matching.
				var xml = @"<TraceabilityData xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><completionStatusType>MessageComplete</completionStatusType></TraceabilityData>";
				var reader = new XmlTextReader(xml, XmlNodeType.Document, null);
				var xpathDoc = new XPathDocument(reader);
				var nav = xpathDoc.CreateNavigator();

				if (nav.NameTable == null)
				{
					return null;
				}
				else
				{
					var nsmgr = new XmlNamespaceManager(nav.NameTable);
					nsmgr.AddNamespace("a", "http://www.w3.org/2005/08/addressing");
					nsmgr.AddNamespace("s", "http://www.w3.org/2003/05/soap-envelope");
					nsmgr.AddNamespace("i", "http://www.w3.org/2001/XMLSchema-instance");
					nsmgr.AddNamespace("h", "http://www.Siemens.com/Oib/SubscriptionTopic");
					nsmgr.AddNamespace("d", "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Data");
					nsmgr.AddNamespace("m", "http://www.siplace.com/OIB/2012/03/Traceability/Contracts/Message");

					// The filter matches any d:Line (or d:Station) element whose text equals the given name,
					// anywhere in the message. Example: "L1" becomes //d:Line[.="L1"].
					return new XPathMessageFilter($"//d:{value}", nsmgr);
				}
			}

			return null;
		}

		/// <summary>
		/// Convert a given number of a bitarray format into an array of error labels
		/// </summary>
		public static string[] ConvertToMultipleErrors(int number)
		{
			var listOfErrors = new List<string>();

			// All 32 bits are checked, including bit 31. Example: 5 has bits 0 and 2 set, so it
			// yields the names for 1 and 4.
			for (int i = 0; i < 32; i++)
			{
				if ((number & (1 << i)) != 0)
				{
					// A set bit with no matching ErrorLabelData member adds null to the result.
					listOfErrors.Add(Enum.GetName(typeof(Objects.ErrorLabelData), 1 << i));
				}
			}
			return listOfErrors.ToArray();
		}
	}
}
