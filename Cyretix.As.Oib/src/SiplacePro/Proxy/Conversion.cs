namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// A helper class for conversion handling.
	/// </summary>
	public class Conversion
	{
		/// <summary>
		/// Parsing with a fixed en-US format makes the point the decimal separator and the comma
		/// the group separator, whatever the current culture of the thread.
		/// </summary>
		private static readonly NumberFormatInfo NumberFormatEnglish = new CultureInfo("en-US", false).NumberFormat;

		/// <summary>
		/// Converts a coordinate of the RGB (red/green/blue) space to a System.Drawing.Color.
		/// </summary>
		/// <param name="r"> The R coordinate of the RGB space. Valid range is 0 to 255. </param>
		/// <param name="g"> The G coordinate of the RGB space. Valid range is 0 to 255. </param>
		/// <param name="b"> The B coordinate of the RGB space. Valid range is 0 to 255. </param>
		public static Color FromRgb(int r, int g, int b)
		{
			return Color.FromArgb(r, g, b);
		}

		/// <summary>
		/// Converts an RGB value to a System.Drawing.Color.
		/// </summary>
		/// <param name="nRgb"> 
		/// The OLE color value to convert. This may be the value that the System.Drawing.Color.ToArgb method returns. 
		/// For example, if oleColor is <c>0x00FF0000</c> (blue is 255, green and red are both 0), this method returns <see cref="System.Drawing.Color.Blue"/>.
		/// </param>
		public static Color ToColor(int nRgb)
		{
			// OLE colours hold red in the low byte and blue in the third byte, so 0x000000FF gives
			// red and 0x00FF0000 gives blue.
			return ColorTranslator.FromOle(nRgb);
		}

		/// <summary>
		/// Converts an RGB value to a System.Drawing.Color.
		/// </summary>
		/// <param name="nRgb"> 
		/// The OLE color value to convert. This may be the value that the System.Drawing.Color.ToArgb method returns. 
		/// For example, if oleColor is <c>0x00FF0000</c> (blue is 255, green and red are both 0), this method returns <see cref="System.Drawing.Color.Blue"/>.
		/// </param>
		public static Color ToColor(uint nRgb)
		{
			// The unchecked cast keeps the bit pattern, so values above int.MaxValue become
			// negative before conversion.
			return ColorTranslator.FromOle((int)nRgb);
		}

		/// <summary>
		/// Converts a <see cref="System.String"/> object which represents a double/float value into a
		/// double value. This method handles the comma (,) and point (.) handling automatically based
		/// on the string format. If the string contains only integer information, the culture info is
		/// used for conversion. 
		/// </summary>
		public static double ToDoubleSafe(string strValue)
		{
			if (strValue == null)
			{
				throw new ArgumentNullException("strValue");
			}
			// Only strings that contain a point go through the English format; "1,5" and "1" fall
			// to the current culture below.
			if (strValue.IndexOf('.') >= 0) // checking double format
			{
				// With the English format a comma is read as a group separator, so "1,234.5" gives
				// 1234.5.
				return Convert.ToDouble(strValue, NumberFormatEnglish);
			}
			// A comma in this branch is read by the current culture, so "1,5" gives 1.5 under a
			// comma-decimal culture and 15 under en-US.
			return Convert.ToDouble(strValue); // if we have pure decimal number
		}

		/// <summary>
		/// Converts a <see cref="Color"/> object to an RGB (red/green/blue) value.
		/// </summary>
		public static int ToRGB(Color color)
		{
			// The result keeps red in the low byte, so it round-trips through ToColor for colours
			// without alpha.
			return ColorTranslator.ToOle(color);
		}

		/// <summary>
		/// Converts an array of proxy types to data contract types.
		/// </summary>
		internal static int[] ToDataContract(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType[] inputTypes)
		{
			var outputTypes = new List<int>(inputTypes.Length);
			foreach (var inputType in inputTypes)
			{
				// The enum's underlying number is sent as is, so the enum values must match the
				// numbers the service expects.
				outputTypes.Add((int) inputType);
			}
			return outputTypes.ToArray();
		}

		/// <summary>
		/// Converts an array of proxy types to data contract types.
		/// </summary>
		internal static int[] ToDataContract(Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType[] inputTypes)
		{
			var outputTypes = new List<int>(inputTypes.Length);
			foreach (var inputType in inputTypes)
			{
				outputTypes.Add((int) inputType);
			}
			return outputTypes.ToArray();
		}

        /// <summary>
        /// Converts an array of identities to data contract types.
        /// </summary>
        internal static long[] ToDataContract(ObjectBase[] identitiesOrObjects)
        {
            var identities = new List<long>(identitiesOrObjects.Length);
            foreach (ObjectBase identityOrObject in identitiesOrObjects)
            {
                // Every element must be non-null; a null entry throws NullReferenceException.
                identities.Add(identityOrObject.OID_Long);
            }
            return identities.ToArray();
        }

        /// <summary>
        /// Converts an array of identities to data contract types.
        /// </summary>
        internal static long[] ToDataContract(IObject[] identitiesOrObjects)
        {
            var identities = new List<long>(identitiesOrObjects.Length);
            foreach (IObject identityOrObject in identitiesOrObjects)
            {
                identities.Add(identityOrObject.OID_Long);
            }
            return identities.ToArray();
        }

        /// <summary>
        /// Converts an array of identities to data contract types.
        /// </summary>
        internal static Dictionary<long, int> ToDataContractDict(IObject[] identitiesOrObjects)
        {
            Dictionary<long, int> identities = new Dictionary<long, int>(identitiesOrObjects.Length);
            foreach (IObject identityOrObject in identitiesOrObjects)
            {
                // Add throws ArgumentException on a repeated OID, so the input must not hold the
                // same object twice.
                identities.Add(identityOrObject.OID_Long, (int)identityOrObject.ObjectType);
            }
            return identities;
        }

        /// <summary>
        /// Converts a list of identities to data contract types.
        /// </summary>
        internal static Dictionary<long, int> ToDataContractDict(List<IObject> identitiesOrObjects)
        {
            return ToDataContractDict(identitiesOrObjects.ToArray());
        }

        /// <summary>
        /// Converts an array of proxy types to data contract types.
        /// </summary>
        internal static List<int> ToDataContractList(ObjectType[] inputTypes)
        {
            var outputTypes = new List<int>(inputTypes.Length);
            foreach (var inputType in inputTypes)
            {
                outputTypes.Add((int)inputType);
            }
            return outputTypes;
        }

		internal static Dictionary<Identity, double> ToProxy(Dictionary<long, double> inputDict, Session session)
		{
			var outputDict = new Dictionary<Identity, double>(inputDict.Count);
			foreach (KeyValuePair<long, double> kvp in inputDict)
			{
				// Keys with no identity in the session are dropped without notice, so the result
				// may be shorter than the input.
				Identity identity = session.GetIdentity(kvp.Key);
				if (identity != null)
				{
					outputDict.Add(identity, kvp.Value);
				}
			}
			return outputDict;
		}

        internal static Dictionary<IObject, double> ToProxyDict(Dictionary<long, KeyValuePair<double, int>> inputDict, Session session)
        {
            var outputDict = new Dictionary<IObject, double>(inputDict.Count);
            foreach (KeyValuePair<long, KeyValuePair<double, int>> kvp in inputDict)
            {
                // The inner pair carries the value in Key and the object type number in Value.
                var objectType = kvp.Value.Value;        // the Value of the inner pair holds the object type
                IObject obj;
                if (objectType == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CameraBlob)
                {
                    //SM 8.4 SR 3 or higher version is changed the Recipe Format OID to SubObject
                    //To avoid the ObjectNotAvailableException we will first look Recipe Format on SubObject then on OID
                    obj = session.VisionDataManager.InternalFindSubObject(kvp.Key);

                    if (obj == null)
                    {
                        //Eventually not found on the subObjectManager so search on the ObjectCache
                        obj = session.ObjectCache.GetObject(kvp.Key, true);
                    }
                }
                else
                {
                    // only identity objects can be used in dictionaries
                    obj = session.GetIdentity(kvp.Key);
                }
                // Objects that cannot be resolved are logged and skipped rather than failing the
                // whole conversion.
                if (obj == null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "Did not find object {0} with OID {1}", (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)kvp.Value.Value, kvp.Key);
                    continue;
                }
                // Add throws if two OIDs resolve to the same object.
                outputDict.Add(obj, kvp.Value.Key);
            }
            return outputDict;
        }
    }
}
