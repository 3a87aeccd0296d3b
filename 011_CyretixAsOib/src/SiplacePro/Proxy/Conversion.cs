using System;
using System.Collections.Generic;
using System.Linq;

using System.Drawing;
using System.Globalization;
using NumberConversion = System.Convert;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
    /// <summary>
    /// Provides methods to convert between integer and other types.
    /// </summary>
    public class Conversion
    {
        /// <summary>
        /// Created with useUserOverride set to false, so user changes to the en-US settings cannot
        /// alter parsing.
        /// </summary>
        private static readonly NumberFormatInfo _numberFormatEnglish = new CultureInfo("en-US", false).NumberFormat;

        #region Methods

        /// <summary>
        /// Method to convert an RGB int to a System.Drawing.Color.
        /// </summary>
        /// <param name="nRgb">RGB value</param>
        /// <returns>Color</returns>
        public static Color ToColor(Int32 nRgb)
        {
            // OLE colours hold red in the low byte: 0x0000FF gives red and 0xFF0000 gives blue.
            return ColorTranslator.FromOle(nRgb);
        }

        /// <summary>
        /// Method to convert an RGB UInt to a System.Drawing.Color.
        /// </summary>
        /// <param name="nRgb">RGB value</param>
        /// <returns>Color</returns>
        public static Color ToColor(UInt32 nRgb)
        {
            // The unchecked cast keeps the bit pattern, so values above Int32.MaxValue become
            // negative before FromOle.
            return ColorTranslator.FromOle((Int32)nRgb);
        }

        /// <summary>
        /// Method to convert a System.Drawing.Color to an RGB int.
        /// </summary>
        /// <param name="color">Color</param>
        /// <returns>RGB value</returns>
        public static Int32 ToRGB(Color color)
        {
            // Inverse of ToColor, with red ending up in the low byte. For example, pure red gives
            // 0x0000FF.
            return ColorTranslator.ToOle(color);
        }

        /// <summary>
        /// Method to convert R,G,B values  to a System.Drawing.Color.
        /// </summary> 
        /// <param name="r">R value</param>
        /// <param name="g">G value</param>
        /// <param name="b">B value</param>
        /// <returns>Color</returns>
        public static Color FromRgb(Int32 r, Int32 g, Int32 b)
        {
            // Alpha is set to 255, and any component outside 0 to 255 throws ArgumentException.
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Method to convert a string to a floating point number (double). It's based on Convert.ToDouble() but 
        /// takes care about machine specific number formatting settings. That is the function converts a string 
        /// with English number formatting always correctly.
        /// </summary>
        /// <param name="strValue">A string which should be converted to double.</param>
        /// <returns></returns>
        public static Double ToDoubleSafe(String strValue)
        {
            if (strValue == null)
                throw new ArgumentNullException("strValue");

            // Only strings containing '.' are parsed as en-US; all others use the current culture.
            // Example: "1.5" gives 1.5 on any machine, while "1,5" gives 1.5 under a culture with
            // a decimal comma but 15 under en-US. Text that is not a number throws
            // FormatException.
            if (strValue.IndexOf('.') >= 0)
                return NumberConversion.ToDouble(strValue, _numberFormatEnglish);
            else
                return NumberConversion.ToDouble(strValue);
        }

        /// <summary>
        /// Keeps the input order. A null array throws.
        /// </summary>
        static internal int[] ToDataContract(ObjectType[] inputTypes)
        {
            List<int> retList = new List<int>(inputTypes.Length);
            foreach (ObjectType type in inputTypes)
            {
                retList.Add((int)type);
            }
            return retList.ToArray();
        }

        static internal List<int> ToDataContractList(ObjectType[] inputTypes)
        {
            List<int> retList = new List<int>(inputTypes.Length);
            foreach (ObjectType type in inputTypes)
            {
                retList.Add((int)type);
            }
            return retList;
        }

        static internal int[] ToDataContract(FolderType[] inputTypes)
        {
            List<int> retList = new List<int>(inputTypes.Length);
            foreach (FolderType type in inputTypes)
            {
                retList.Add((int)type);
            }
            return retList.ToArray();
        }

        /// <summary>
        /// Keys without an identity are dropped, so the result can be smaller than the input. Two
        /// keys that resolve to an equal Identity make Add throw.
        /// </summary>
        static internal Dictionary<Identity, double> ToProxy(Dictionary<int, double> inputDict, Session session)
        {
            Dictionary<Identity, double> retDict = new Dictionary<Identity, double>(inputDict.Count);
            foreach (KeyValuePair<int, double> pair in inputDict)
            {
                Identity id = session.GetIdentity(pair.Key);
                if (id != null)
                    retDict.Add(id, pair.Value);
            }
            return retDict;
        }

        static internal Dictionary<Architecture.Interfaces.IObject, double> ToProxyDict(Dictionary<int, KeyValuePair<double, int>> inputDict, Session session)
        {
            Dictionary<Architecture.Interfaces.IObject, double> retDict = new Dictionary<Architecture.Interfaces.IObject, double>(inputDict.Count);
            foreach (KeyValuePair<int, KeyValuePair<double, int>> pair in inputDict)
            {
                IObject id = null;

                // If we find a subcomponent use the internal method GetSubComponent(PlacementOID) since here we have all the info to avoid requesting all defs/positions.
                if (pair.Value.Value == (int)ObjectType.SubcomponentDef)
                {
                    id = session.VisionDataManager.InternalFindSubObject(pair.Key);
                    if (id == null)
                    {
                        id = session.ObjectCache.GetObject(pair.Key, true) as IObject;
                    }
                }
                else
                {
                    id = session.GetIdentity(pair.Key);
                }

                // Objects that cannot be resolved are logged and left out of the result.
                if (id == null)
                {
                    Logger.DoLog(Logger.LogLevel.Warn, "Did not find object {0} with OID {1}", (ObjectType)pair.Value.Value, pair.Key);
                }
                else
                {
                    retDict.Add(id, pair.Value.Key);
                }
            }
            return retDict;
        }

        static internal Int32[] ToDataContract(Architecture.BaseClasses.ObjectBase[] identitiesOrObjects)
        {
            List<int> retList = new List<int>(identitiesOrObjects.Length);
            foreach (Architecture.BaseClasses.ObjectBase ob in identitiesOrObjects)
            {
                retList.Add(ob.OID);
            }
            return retList.ToArray();
        }

        static internal Int32[] ToDataContract(Architecture.Interfaces.IObject[] identitiesOrObjects)
        {
            List<int> retList = new List<int>(identitiesOrObjects.Length);
            foreach (Architecture.Interfaces.IObject ob in identitiesOrObjects)
            {
                retList.Add(ob.OID);
            }
            return retList.ToArray();
        }

        /// <summary>
        /// An OID that occurs twice in the input makes Add throw ArgumentException.
        /// </summary>
        static internal Dictionary<int, int> ToDataContractDict(Architecture.Interfaces.IObject[] identitiesOrObjects)
        {
            Dictionary<int, int> retDict = new Dictionary<int, int>(identitiesOrObjects.Length);
            foreach (Architecture.Interfaces.IObject ob in identitiesOrObjects)
            {
                retDict.Add(ob.OID, (int)ob.ObjectType);
            }
            return retDict;
        }

        static internal Dictionary<int, int> ToDataContractDict(List<IObject> identitiesOrObjects)
        {
            return ToDataContractDict(identitiesOrObjects.ToArray());
        }

        #endregion Methods
    }
}
