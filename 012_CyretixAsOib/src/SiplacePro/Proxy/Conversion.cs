using System;
using System.Collections.Generic;
using System.Drawing;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Globalization;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	/// <summary>
	/// convets different adapation data types to/from client types like System.Drawing.Color.
	/// </summary>
	public class Conversion
	{
		/// <summary>
		/// Converts a number of RGB 
		/// </summary>
		/// <param name="nRgb">color in COLORREF format (see Win32 API for more details </param>
		/// <returns>Color color</returns>
		public static Color ToColor(int nRgb)
		{
			// OLE colors are 0x00BBGGRR; for example 0x0000FF gives red, not blue.
			return ColorTranslator.FromOle(nRgb);
		}

		/// <summary>
		/// Converts a number of RGB 
		/// </summary>
		/// <param name="nRgb">color in COLORREF format (see Win32 API for more details </param>
		/// <returns>Color color</returns>
		public static Color ToColor(uint nRgb)
		{
			// The unchecked cast keeps the bit pattern, so values above int.MaxValue map to
			// negative ints, which FromOle can read as system colors.
			return ColorTranslator.FromOle((int) nRgb);
		}

		

		/// <summary>
		/// Converts a sytem.drawing.Color to an integer (COLORREF format) which is defined by Win32 API functions
		/// </summary>
		/// <param name="color">color to be converted</param>
		/// <returns>number of RGB</returns>
		public static int ToRGB(Color color)
		{
			return ColorTranslator.ToOle(color);
		}

		/// <summary>
		/// Converts r,g,b to a System.Drawing.Color
		/// </summary>
		/// <param name="r">0..255</param>
		/// <param name="g">0..255</param>
		/// <param name="b">0..255</param>
		/// <returns></returns>
		public static Color FromRgb(int r, int g, int b)
		{
			return Color.FromArgb(r, g, b);
		}

		static readonly NumberFormatInfo _numberFormatEnglish = new CultureInfo("en-US", false).NumberFormat;
		/// <summary>
		/// When using double.Parse in Germany for the German culture, the decimal delimiter expected is "," (comma).
		/// This conflicts with the general data node data format <i>used in the server</i> (classes such as Nozzle etc.) 
		/// where it is ".".
		/// This method converts the string representation of a number to its double-precision floating-point number equivalent.
		/// To use this method, pass a string parameter to this method.
		/// </summary>
		/// <param name="strValue">Represents a string for mapping to a Data Node value.</param>
		/// <returns>A double that represents strValue as parsed by culture "en-US".</returns>
		public static double ToDoubleSafe(string strValue)
		{
            // Strings containing '.' are parsed with en-US rules; all others with the current
            // culture, so "1,5" is 1.5 in German culture but 15 in en-US.
            if (strValue == null)
            {
                throw new ArgumentNullException("strValue");
            }
			if(strValue.IndexOf('.')>=0)
			{
				// This conversion method will throw an exception if the supplied text number isn't actually a number. 
				// It will not throw an exception if there are spaces before and after the number. 
				// It will throw exceptions if the text contained letters. This is correct behaviour.
				return Convert.ToDouble(strValue, _numberFormatEnglish); 
			}
			else
			{
				return Convert.ToDouble(strValue);
			}
		}

		//Convert an array of ObjectTypes to datacontract types
		internal static int[] ToDataContract(ObjectType[] inputTypes)
		{
			List<int> theList = new List<int>(inputTypes.Length);
			foreach (ObjectType objectType in inputTypes)
			{
				theList.Add((int)objectType);
			}
			return theList.ToArray();
		}

		// Return a List built from an array of Object Types
		internal static List<int> ToDataContractList(ObjectType[] inputTypes)
		{
			List<int> theList = new List<int>(inputTypes.Length);
			foreach (ObjectType objectType in inputTypes)
			{
				theList.Add((int)objectType);
			}
			return theList;
		}
		internal static int[] ToDataContract(FolderType[] inputTypes)
		{
			List<int> theList = new List<int>(inputTypes.Length);
			foreach (FolderType folderType in inputTypes)
			{
				theList.Add((int)folderType);
			}
			return theList.ToArray();
		}

		/// <summary>
		/// OIDs with no identity in the session are dropped silently, so the result can be smaller
		/// than the input.
		/// </summary>
		internal static Dictionary<Architecture.Objects.Identity, double> ToProxy(Dictionary<Int64, double> inputDict, Architecture.Objects.Session session)
		{
			// Find the proxy objects for the supplied OIDs, asking the session for one object at a time.
			Dictionary<Architecture.Objects.Identity, double> returnDict = new Dictionary<Architecture.Objects.Identity, double>(inputDict.Count);
			foreach (KeyValuePair<Int64, double> pair in inputDict)
			{
				Architecture.Objects.Identity identity = session.GetIdentity(pair.Key);
				if (identity != null)
				{
					returnDict.Add(identity, pair.Value);
				}
			}
			return returnDict;
		}

		internal static Dictionary<Architecture.Interfaces.IObject, double> ToProxyDict(Dictionary<Int64, KeyValuePair<double, int>> inputDict, Architecture.Objects.Session session)
		{
			// Find the proxy objects for the supplied OIDs, asking the session for one object at a time.
			Dictionary<Architecture.Interfaces.IObject, double> returnDict = new Dictionary<Architecture.Interfaces.IObject, double>(inputDict.Count);
			foreach (KeyValuePair<Int64, KeyValuePair<double, int>> pair in inputDict)
			{
				Architecture.Interfaces.IObject idObj;
				// Check whether we are looking for an Identity or a local object
				if (pair.Value.Value == (int)Proxy.Types.ObjectType.Nozzle)
				{
					idObj = session.VisionDataManager.InternalFindSubObject(pair.Key);
					if (idObj == null)
						idObj = session.ObjectCache.GetObject(pair.Key, true);
				}
				else
				{
					idObj = session.GetIdentity(pair.Key);
				}
				if (idObj == null)
				{
					Logger.DoLog(Logger.LogLevel.Warn, "Did not find object {0} with OID {1}", 
						(Proxy.Types.ObjectType)pair.Value.Value, pair.Key);
				}
				else
				{
					returnDict.Add(idObj, pair.Value.Key);
				}
			}
			return returnDict;
		}

		internal static Int64[] ToDataContract(Architecture.BaseClasses.ObjectBase[] identitiesOrObjects)
		{
			List<long> theList = new List<long>(identitiesOrObjects.Length);
			foreach (Architecture.BaseClasses.ObjectBase identityOrObject in identitiesOrObjects)
			{
				theList.Add((long)identityOrObject.OID_Long);
			}
			return theList.ToArray();
		}

        internal static Int64[] ToDataContract(Architecture.Interfaces.IObject[] identitiesOrObjects)
        {
            List<long> theList = new List<long>(identitiesOrObjects.Length);
            foreach (Architecture.Interfaces.IObject identityOrObject in identitiesOrObjects)
            {
                theList.Add((long)identityOrObject.OID_Long);
            }
            return theList.ToArray();
        }

		internal static Dictionary<Int64, int> ToDataContractDict(Architecture.Interfaces.IObject[] identitiesOrObjects)
		{
			var theList = new Dictionary<long, int>(identitiesOrObjects.Length);
			foreach (var identityOrObject in identitiesOrObjects)
			{
				// A duplicate OID in the input makes Add throw.
				theList.Add(identityOrObject.OID_Long, (int)identityOrObject.ObjectType);
			}
			return theList;
		}

        internal static Dictionary<Int64, int> ToDataContractDict(List<Architecture.Interfaces.IObject> identitiesOrObjects)
        {
            return ToDataContractDict(identitiesOrObjects.ToArray());
        }


    }
}
