/*
 * Converts values between proxy types and plain data-contract values. Colors pass through OLE
 * integers, decimal strings parse with culture awareness, and enum arrays become int arrays.
 * Objects become OID arrays or OID-to-type maps, and OID-keyed dictionaries are turned back into
 * proxy objects through lookups on a Session. Helper adds bitwise AND tests and Base64 conversion
 * between strings and streams.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Drawing;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using IObject = Proxy.Architecture.Interfaces.IObject;

    public class Conversion
	{
		/// <summary>
		/// Built with useUserOverride false, so '.' is the decimal separator whatever the user's
		/// regional settings are.
		/// </summary>
		private static readonly NumberFormatInfo NumberFormatEnglish = new CultureInfo("en-US", false).NumberFormat;

        public static Color FromRgb(int r, int g, int b)
		{
			return Color.FromArgb(r, g, b);
		}

		public static Color ToColor(int nRgb)
		{
			// An OLE color keeps red in the low byte, then green, then blue, so 0x0000FF gives
			// red.
			return ColorTranslator.FromOle(nRgb);
		}

		public static Color ToColor(uint nRgb)
		{
			// In the default unchecked context the cast keeps the bit pattern, so values above
			// int.MaxValue reach FromOle as negative ints.
			return ColorTranslator.FromOle((int)nRgb);
		}

		/// <summary>
		/// A string containing '.' is parsed as en-US, so "1.5" gives 1.5. Otherwise the current
		/// culture applies, so "1,5" gives 1.5 under a German culture but 15 under en-US, where ','
		/// is a group separator.
		/// </summary>
		public static double ToDoubleSafe(string strValue)
		{
			if (strValue == null) throw new ArgumentNullException("strValue");

			// #11359 - I changed it to parse using the current culture but if the string has a '.' as separator

			return strValue.IndexOf('.') >= 0 ? Convert.ToDouble(strValue, NumberFormatEnglish) : Convert.ToDouble(strValue);
		}

		public static int ToRGB(Color color)
		{
			return ColorTranslator.ToOle(color);
		}

		/// <summary>
		/// Output keeps the input order, with each enum value cast to its underlying int.
		/// </summary>
		internal static int[] ToDataContract(ObjectType[] inputTypes)
		{
			List<int> list = new List<int>(inputTypes.Length);

			foreach (ObjectType objectType in inputTypes)
			{
				list.Add((int)objectType);
			}

			return list.ToArray();
		}

		internal static int[] ToDataContract(FolderType[] inputTypes)
		{
			List<int> list = new List<int>(inputTypes.Length);

			foreach (FolderType folderType in inputTypes)
			{
				list.Add((int)folderType);
			}

			return list.ToArray();
		}

		internal static long[] ToDataContract(ObjectBase[] identitiesOrObjects)
		{
			List<long> list = new List<long>(identitiesOrObjects.Length);

			foreach (ObjectBase objectBase in identitiesOrObjects)
			{
				list.Add(objectBase.OID_Long);
			}

			return list.ToArray();
		}

		internal static long[] ToDataContract(IObject[] identitiesOrObjects)
		{
			List<long> list = new List<long>(identitiesOrObjects.Length);

			foreach (IObject obj in identitiesOrObjects)
			{
				list.Add(obj.OID_Long);
			}

			return list.ToArray();
		}

		internal static Dictionary<long, int> ToDataContractDict(IObject[] identitiesOrObjects)
		{
			Dictionary<long, int> dictionary = new Dictionary<long, int>(identitiesOrObjects.Length);

			foreach (IObject obj in identitiesOrObjects)
			{
				// Dictionary.Add throws ArgumentException if two objects share one OID.
				dictionary.Add(obj.OID_Long, (int)obj.ObjectType);
			}

			return dictionary;
		}

		internal static Dictionary<long, int> ToDataContractDict(List<IObject> identitiesOrObjects)
		{
			return ToDataContractDict(identitiesOrObjects.ToArray());
		}

		internal static List<int> ToDataContractList(ObjectType[] inputTypes)
		{
			List<int> list = new List<int>(inputTypes.Length);

			foreach (ObjectType objectType in inputTypes)
			{
				list.Add((int)objectType);
			}

			return list;
		}

		internal static Dictionary<Identity, double> ToProxy(Dictionary<long, double> inputDict, Session session)
		{
			Dictionary<Identity, double> dictionary = new Dictionary<Identity, double>(inputDict.Count);

			foreach (KeyValuePair<long, double> pair in inputDict)
			{
				// OIDs the session cannot resolve are dropped silently, so the result can have
				// fewer entries than the input.
				Identity identity = session.GetIdentity(pair.Key);

				if (identity != null)
				{
					dictionary.Add(identity, pair.Value);
				}
			}

			return dictionary;
		}

		/// <summary>
		/// Each input value pairs the double that is kept with an object type code. The code
		/// chooses how the OID is resolved and is used in the log message.
		/// </summary>
		internal static Dictionary<IObject, double> ToProxyDict(Dictionary<long, KeyValuePair<double, int>> inputDict, Session session)
		{
			Dictionary<IObject, double> dictionary = new Dictionary<IObject, double>(inputDict.Count);

			foreach (KeyValuePair<long, KeyValuePair<double, int>> pair in inputDict)
			{
				IObject obj;

				// Type code 237 is resolved through the vision data manager first and then through
				// the object cache; every other code goes through session.GetIdentity.
				if (pair.Value.Value == 237)
				{
					obj = session.VisionDataManager.InternalFindSubObject(pair.Key);

					if (obj == null)
					{
						obj = session.ObjectCache.GetObject(pair.Key, true);
					}
				}
				else
				{
					obj = (IObject) session.GetIdentity(pair.Key);
				}

				// Unresolved objects are logged with their type and OID and then skipped, so the
				// output can be shorter than the input.
				if (obj == null)
				{
					Logger.DoLog(Logger.LogLevel.Error, "Did not find object {0} with OID {1}", (ObjectType)pair.Value.Value, pair.Key);
					continue;
				}

				dictionary.Add(obj, pair.Value.Key);
			}

			return dictionary;
		}
	}

	public class Helper
	{
		public static bool BitAndOperator(int type1, int type2)
		{
			// Only a positive result counts. For example, 6 & 3 = 2 returns true and 4 & 3 = 0
			// returns false, while operands sharing only the sign bit give a negative result and
			// return false.
			if ((type1 & type2) > 0)
				return true;
			return false;
		}

		public static bool BitAndOperator(int type1, int type2, int type3){
			if ((type1 & type2 & type3) > 0)
				return true;
			return false;
		}

		public static bool BitAndOperator(int type1, int type2, int type3, int type4){
			if ((type1 & type2 & type3 & type4) > 0)
				return true;
			return false;
		}


        internal static System.IO.MemoryStream ConvertStringToStream(string strStream)
        {
            // Null and empty both map to null rather than to an empty stream.
            if (string.IsNullOrEmpty(strStream)) return null;

            // Convert.FromBase64String throws FormatException on input that is not valid Base64.
            var ms = new System.IO.MemoryStream(Convert.FromBase64String(strStream)) { Position = 0 };
            return ms;
        }

        internal static string ConvertStreamToString(System.IO.Stream stream)
        {
            // A null stream gives an empty string, which ConvertStringToStream turns back into
            // null.
            if (stream == null) return String.Empty;

            var ms = stream as System.IO.MemoryStream;
            byte[] buffer;

            if (ms == null)
            {
                if (stream.CanSeek)
                {
                    // Rewinding makes the whole content get encoded even if the stream was read
                    // before.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                }
                buffer = new byte[stream.Length];
                // A single Read call may return fewer bytes than asked, so read until the buffer
                // is full or the stream ends.
                int offset = 0, read;
                // If the stream ends before Length bytes have arrived, the rest of the buffer
                // stays zero and those zeros are encoded too.
                while (offset < buffer.Length && (read = stream.Read(buffer, offset, buffer.Length - offset)) > 0)
                    offset += read;
            }
            else
            {
                // ToArray copies the whole MemoryStream content regardless of its current
                // Position.
                buffer = ms.ToArray();
            }
            return Convert.ToBase64String(buffer);
        }
    }
}
