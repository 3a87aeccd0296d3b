/*
 * Holds shared helpers for the proxy. These are angle constants derived from Math.Acos(-1.0),
 * conversions between ObjectType, ObjectServerType, FolderType and type names, natural-order
 * string comparison, reflection lookups of property attributes, and endpoint address
 * normalization. The static constructor sets constants and limits first and then calls Initialize.
 * Initialize fills the name list from ObjectType and the server list and dictionary from
 * ObjectServerType, and every name or server lookup reads that state. Folder types sit 1000 above
 * object values, so ObjectServerType 5 maps to FolderType 1005 and back. A list index matches an
 * ObjectType integer only while ObjectType values run 0, 1, 2 without gaps.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy
{
    #region Namespaces

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.ServiceModel;

    using Architecture.Attributes;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    using Types;

    #endregion

    public static class Globals
    {
        #region Static Fields

        /// <summary>
        /// Multiply degrees by this to get radians, e.g. 90 * DEGTORAD is about 1.5708; RADTODEG is
        /// its reciprocal.
        /// </summary>
        public static readonly double DEGTORAD;

        public static readonly double RADTODEG;

        /// <summary>
        /// Holds the same value as PI2, a full turn of about 6.2832 radians.
        /// </summary>
        public static readonly double RAD360;

        public static readonly double PI;

        public static readonly double PI2;

        /// <summary>
        /// Entry i holds the name of the i-th ObjectType value returned by Enum.GetValues; the
        /// capacity of 100 is only an initial size.
        /// </summary>
        private static readonly List<string> ListObjectTypeNames = new List<string>(100);

        /// <summary>
        /// Integer values of ObjectServerType, excluding 0 and All, each stored once;
        /// IsServerObjectType searches it.
        /// </summary>
        private static readonly List<int> ListServerObjectTypes = new List<int>(50);

        /// <summary>
        /// Maps an ObjectServerType name to its value; the ToObjectServerType overloads for a Type
        /// or a name read it.
        /// </summary>
        private static readonly Dictionary<string, ObjectServerType> DictServerObjectTypes = new Dictionary<string, ObjectServerType>(50);

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Runs once, before the first use of any member of Globals, so every public method sees
        /// the filled lists.
        /// </summary>
        static Globals()
        {
            DEGTORAD = Math.Acos(-1.0) / 180.0;
            RADTODEG = 180.0 / Math.Acos(-1.0);
            RAD360 = Math.Acos(-1.0) * 2.0;
            PI = Math.Acos(-1.0);
            PI2 = 2 * Math.Acos(-1.0);

            MaxDepthOfFolderHierarchy = 10;
            MaxDepthOfPanelHierarchy = 10;
            MaxDepthStartidObjectsOfFolderHierarchy = 100000;
            StartidFolders = 40000;
            StartidObjects = 100000;

            // Must stay after the property assignments; Initialize catches and logs its own
            // exceptions, so a failure there leaves partly filled lists and later lookups return
            // Null or throw index errors.
            Initialize();
        }

        #endregion

        // BIG WARNING: DO NOT CHANGE THE ORDER
        internal enum TypeOfObject
        {
            /// <summary>
            ///   Unknown type
            /// </summary>
            Unknown = 0,

            /// <summary>
            ///   Server or nonserver object - depends whether it is committed yet or not
            /// </summary>
            ServerOrNonserverObject,

            /// <summary>
            ///   Static server object
            /// </summary>
            StaticServerObject,

            /// <summary>
            ///   System object server or nonserver (e.g. Inventory, CmdQueue) - depends whether it is committed yet or not
            /// </summary>
            SystemObjectServerOrNonserver,

            /// <summary>
            ///   Static nonserver object
            /// </summary>
            StaticNonserverObject,

            /// <summary>
            ///   System folder (e.g. FilterFolder, RejectsFolder)
            /// </summary>
            SystemFolder,

            /// <summary>
            ///   Uncommitted object - will never occur as type attribute in any OibObject class
            /// </summary>
            UncommittedObject
        };

        #region Public Properties

        /// <summary>
        ///   GENERAL REMARK: Changing the following SiplacePro.Proxy.Globals values in a client assembly (e.g. in an extension) is done on a per client basis only!
        /// </summary>
        public static int MaxDepthOfFolderHierarchy { get; }

        /// <summary>
        /// This limit and the start ids below have only getters, so they can be set only in the
        /// static constructor.
        /// </summary>
        public static int MaxDepthOfPanelHierarchy { get; }

        public static int MaxDepthStartidObjectsOfFolderHierarchy { get; }

        public static int StartidFolders { get; }

        public static int StartidObjects { get; }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Replaces invalid file-name characters and then invalid path characters with '_', e.g.
        /// "a:b?c" becomes "a_b_c" on Windows; a null argument throws when Replace is called on it.
        /// </summary>
        public static string BuildLegalWindowsFileName(string strOriginalFileName)
        {
            string strLegalFileName = strOriginalFileName;
            strLegalFileName = Path.GetInvalidFileNameChars().Aggregate(strLegalFileName, (current, illegalChar) => current.Replace(illegalChar, '_'));

            return Path.GetInvalidPathChars().Aggregate(strLegalFileName, (current, illegalChar) => current.Replace(illegalChar, '_'));
        }

        /// <summary>
        /// Natural, case-insensitive order that compares digit runs as numbers. For example, with
        /// "Item9" and "Item10", the characters before index 4 match, then "9" and "1" are
        /// gathered, the tail adds "0" to give 10, and 9 &lt; 10 returns -1. Null arguments throw.
        /// </summary>
        public static int CompareStringsAlphaNumeric(string str1, string str2)
        {
            int len1 = str1.Length;
            int len2 = str2.Length;
            int minLen = len1 >= len2 ? len2 : len1;
            string strDigit1 = string.Empty;
            string strDigit2 = string.Empty;
            bool bFinished1 = false;
            int i;

            // Iterate over both strings at once  
            for (i = 0; i < minLen; i++)
            {
                // Digits at the same position are gathered in parallel; bFinished1 records that a
                // shared digit run has begun.
                if (char.IsDigit(str1[i]) && char.IsDigit(str2[i]))
                {
                    bFinished1 = true;
                    strDigit1 += str1[i];
                    strDigit2 += str2[i];
                }
                else
                {
                    // If numbers in the strings are already over then stop the loop
                    if (bFinished1)
                    {
                        // After a digit run has begun, the first position where either string is
                        // not a digit ends the scan and leaves i there. For example, "a12b"
                        // against "a1b" stops at i = 2, and the tail loops then gather "12" and
                        // "1".
                        break;
                    }

                    // Compare the characters in the strings
                    if ((str1[i] != str2[i]) && // minor speed optimzation  
                        (char.ToUpper(str1[i]) != char.ToUpper(str2[i])))
                    {
                        // Compares the upper-case forms, so 'a' and 'A' are equal here; the result
                        // comes from char.CompareTo, so callers should rely only on its sign.
                        return char.ToUpper(str1[i]).CompareTo(char.ToUpper(str2[i]));
                    }
                }
            }

            // If all chars are equals, check the rest of the string (e.g. Digits left)  
            int idx;
            // Both tails start at i, so digits past the shorter string's end, or past the break
            // point, extend each digit run.
            for (idx = i; idx < len1; idx++)
            {
                if (!char.IsDigit(str1[idx]))
                {
                    break;
                }

                strDigit1 += str1[idx];
            }

            for (idx = i; idx < len2; idx++)
            {
                if (!char.IsDigit(str2[idx]))
                {
                    break;
                }

                strDigit2 += str2[idx];
            }

            // Compare the rests if they are only digits and return the result  
            double dblDigit1 = 0;
            double dblDigit2 = 0;

            // Numbers are compared only when both sides gathered digits; otherwise both stay 0 and
            // the ordinal fallback below decides, e.g. "ab" against "ab12" compares "AB" with
            // "AB12".
            if ((strDigit1.Length > 0) && (strDigit2.Length > 0))
            {
                // The strings hold only digits here; runs longer than about 15 significant digits
                // lose precision as doubles, so distinct long numbers can compare equal and fall
                // through to the ordinal check.
                dblDigit1 = Convert.ToDouble(strDigit1);
                dblDigit2 = Convert.ToDouble(strDigit2);
            }

            if (dblDigit1 < dblDigit2)
            {
                return -1;
            }

            if (dblDigit1 > dblDigit2)
            {
                return 1;
            }

            // When the numbers are equal, the whole strings are compared ordinally in upper case,
            // so "Item01" sorts before "Item1" because '0' < '1'.
            if (Math.Abs(dblDigit1 - dblDigit2) < double.Epsilon)
            {
                return string.CompareOrdinal(str1.ToUpperInvariant(), str2.ToUpperInvariant());
            }

            return -1;
        }

        /// <summary>
        /// Extension form of ToFolderType(ObjectServerType), with the same +1000 offset and no
        /// check that the result is a defined FolderType.
        /// </summary>
        public static FolderType FolderType(this ObjectServerType objectServerType)
        {
            return (FolderType)((int)objectServerType + 1000);
        }

        /// <summary>
        ///   Gets the default value for strProperty of a type of an entity object.
        /// </summary>
        /// <param name="type"> Entity object type, e.g. Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterJob </param>
        /// <param name="strProperty"> Property name of the defaulted property, e.g. "Name" </param>
        /// <remarks>
        ///   For an <c>Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterJob</c> you can use the code
        ///   <code>
        /// object o = Cyretix.As.Oib.SiplacePro.Proxy.Globals.GetDefaultValue(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterJob), "Name");</code>
        ///   in order to get <c>(string)"&lt;Set by WIP&gt;"</c>. Any deviation from the property name would result in a return value of <c>null</c>  .
        /// </remarks>
        public static object GetDefaultValue(Type type, string strProperty)
        {
            // Looks up a public property by exact, case-sensitive name; the result is null when
            // the property is absent or carries no DefaultValueAttribute, and otherwise it is the
            // first attribute's Value.
            var propertyInfo = type.GetProperty(strProperty);
            return propertyInfo == null
                   ? null
                   : propertyInfo.GetCustomAttributes(typeof(System.ComponentModel.DefaultValueAttribute), true)
                                 .Cast<System.ComponentModel.DefaultValueAttribute>()
                                 .Select(defaultValue => defaultValue.Value)
                                 .FirstOrDefault();
        }

        /// <summary>
        /// Mirrors GetDefaultValue for RangeValueAttribute: the loop takes the first attribute
        /// found and stops, and null is returned when the property or attribute is absent.
        /// </summary>
        public static RangeValueAttribute GetRangeValueAttribute(Type type, string strProperty)
        {
            RangeValueAttribute retValue = null;
            var propertyInfo = type.GetProperty(strProperty);

            if (propertyInfo != null)
            {
                var defaultValue = propertyInfo.GetCustomAttributes(typeof(RangeValueAttribute), true);
                foreach (RangeValueAttribute attr in defaultValue)
                {
                    retValue = attr;
                    break;
                }
            }

            return retValue;
        }

        public static Type GetType(ObjectType objectType)
        {
            var strType = objectType.ToString();
            // A type name without an assembly name is resolved only in the calling assembly and
            // mscorlib, so null comes back when no class in the Objects namespace has the enum
            // member's name.
            return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strType);
        }

        public static Type GetType(ObjectServerType objectType)
        {
            var strType = objectType.ToString();
            return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strType);
        }

        public static Type GetType(FolderType ft)
        {
            var strType = ft.ToString();
            return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strType);
        }

        public static Type GetType(FolderServerType fst)
        {
            var strType = fst.ToString();
            return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strType);
        }

        public static Type GetType(string strObjectName)
        {
            // Tries the Business.Objects, Architecture.Objects and Business.Extensions namespaces
            // in that order; the first match wins, and null means none matched.
            return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strObjectName) ?? Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects." + strObjectName) ?? Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Extensions." + strObjectName);
        }

        public static bool IsFeederObjectType(ObjectType objectType)
        {
            switch (objectType)
            {
                case ObjectType.MatrixTrayFeederType:
                case ObjectType.TrayFeederType:
                case ObjectType.TapeFeederType:
                case ObjectType.LinearFeederType:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsNumber(string str)
        {
            // An empty string returns true because All over no characters is true; char.IsDigit
            // also accepts non-ASCII Unicode decimal digits.
            return str.All(char.IsDigit);
        }

        public static bool IsServerObjectType(ObjectType ot)
        {
            // Compares the ObjectType's integer with ObjectServerType integers, so this is true
            // when ot shares its numeric value with some ObjectServerType other than 0 and All.
            if (ListServerObjectTypes.Contains((int)ot))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Make given endpoint address independent from real computer name and from style of service identity.
        /// </summary>
        /// <param name="address">Given endpoint address.</param>
        /// <returns>Comparable address</returns>
        public static EndpointAddress MakeComparable(this EndpointAddress address)
        {
            // The address is normalized first, so the "secure" suffix test and the new Uri both
            // see the lower-cased, substituted form.
            string endpointAddressString = MakeEndpointComparable(address.ToString());
            var oldEndpointIdentity = address.Identity;
            // Addresses ending in "secure" always carry the service identity. An existing identity
            // whose claim resource differs, or a missing one, is replaced with
            // EndpointHelper.CyretixServiceIdentity.
            if (endpointAddressString.ToLowerInvariant().EndsWith("secure"))
            {
                if (oldEndpointIdentity == null || oldEndpointIdentity.IdentityClaim.Resource.ToString() != "CYRETIX.SW.Service")
                {
                    oldEndpointIdentity = EndpointHelper.CyretixServiceIdentity;
                }
            }

            // Only the normalized Uri and the chosen identity are passed on, so the returned
            // address carries no headers from the original.
            return new EndpointAddress(new Uri(endpointAddressString), oldEndpointIdentity);
        }

        /// <summary>
        /// Get string representing of an endpoint address in a form that may compared by string comparison.
        /// </summary>
        /// <param name="endpointAddressString">address to convert</param>
        /// <returns>Converted address</returns>
        public static string MakeEndpointComparable(this string endpointAddressString)
        {
            // Lower-casing first makes both replacements case-insensitive; "localhost" becomes
            // EndpointHelper.MachineName as given, so addresses written with either host name
            // yield the same string.
            return endpointAddressString.ToLowerInvariant().Replace("siemens.siplace", "cyretix.as").Replace("localhost", EndpointHelper.MachineName);
        }

        /// <summary>
        /// Reverses ToReserveObjectType, except that TrayReserveType always maps back to
        /// TrayFeederType, never to MatrixTrayFeederType; any other input gives ObjectType.Null.
        /// </summary>
        public static ObjectType ToFeederObjectType(ObjectType reserveObjectType)
        {
            switch (reserveObjectType)
            {
                case ObjectType.LinearReserveType:
                    return ObjectType.LinearFeederType;
                case ObjectType.TrayReserveType:
                    return ObjectType.TrayFeederType;
                case ObjectType.TapeFixedReserveType:
                    return ObjectType.TapeFeederType;
                default:
                    return ObjectType.Null;
            }
        }

        public static FolderType ToFolderType(ObjectServerType objectServerType)
        {
            // Adds the fixed offset of 1000, e.g. server type 3 becomes FolderType 1003; no range
            // check is made.
            return (FolderType)((int)objectServerType + 1000);
        }

        public static FolderType ToFolderType(Type type)
        {
            // Looks up the ObjectType name list by the class's short name, so the result is the
            // ObjectType index plus 1000, or FolderType.Null when the name is absent.
            int index = ListObjectTypeNames.IndexOf(type.Name);
            if (index >= 0)
            {
                return (FolderType)(index + 1000);
            }

            return Types.FolderType.Null;
        }

        public static FolderType ToFolderType(string className)
        {
            int index = ListObjectTypeNames.IndexOf(className);
            if (index >= 0)
            {
                return (FolderType)(index + 1000); // objectType + 1000 = folderType
            }

            return Types.FolderType.Null;
        }

        public static ObjectServerType ToObjectServerType(FolderType folderType)
        {
            // Subtracts the offset of 1000 without a range check, so a FolderType below 1000 gives
            // a negative server type.
            return (ObjectServerType)((int)folderType - 1000);
        }

        public static ObjectServerType ToObjectServerType(Type type)
        {
            // The key is Type.Name without its namespace, so classes with the same name in
            // different namespaces give the same result.
            if (DictServerObjectTypes.ContainsKey(type.Name))
            {
                return DictServerObjectTypes[type.Name];
            }
            return ObjectServerType.Null;
        }

        public static ObjectServerType ToObjectServerType(string objectName)
        {
            if (DictServerObjectTypes.ContainsKey(objectName))
            {
                return DictServerObjectTypes[objectName];
            }
            return ObjectServerType.Null;
        }

        public static ObjectType ToObjectType(Type type)
        {
            // The list index is returned as the ObjectType, which matches the enum value only
            // under the consecutive-values rule from Initialize.
            int iIndex = ListObjectTypeNames.IndexOf(type.Name);
            if (iIndex >= 0)
            {
                return (ObjectType)iIndex;
            }

            return ObjectType.Null;
        }

        public static string ToObjectTypeName(ObjectServerType objectServerType)
        {
            return objectServerType.ToString();
        }

        public static string ToObjectTypeName(FolderType folderType)
        {
            return folderType.ToString();
        }

        public static PrivilegeType ToPrivilegeType(ObjectType objectType)
        {
            // ObjectTypes map one-to-one to privileges, except that Job and ClusterJob share
            // PrivilegeType.Job; unlisted types give Undefined.
            switch (objectType)
            {
                case ObjectType.ComponentShape:
                    return PrivilegeType.Packageform;
                case ObjectType.Component:
                    return PrivilegeType.Component;
                case ObjectType.FiducialType:
                    return PrivilegeType.Fiducial;
                case ObjectType.PlacementList:
                    return PrivilegeType.Placementlist;
                case ObjectType.Board:
                    return PrivilegeType.Board;
                case ObjectType.Table:
                    return PrivilegeType.Table;
                case ObjectType.Setup:
                    return PrivilegeType.Setup;
                case ObjectType.Recipe:
                    return PrivilegeType.Recipe;
                case ObjectType.Job:
                    return PrivilegeType.Job;
                case ObjectType.TrayReserveType:
                    return PrivilegeType.Wafflepacktray;
                case ObjectType.Station:
                    return PrivilegeType.Station;
                case ObjectType.Line:
                    return PrivilegeType.Line;
                case ObjectType.Folder:
                    return PrivilegeType.Folder;
                case ObjectType.NozzleType:
                    return PrivilegeType.Nozzletypes;
                case ObjectType.ComponentPackage:
                    return PrivilegeType.Componentpackages;
                case ObjectType.Inventory:
                    return PrivilegeType.Inventory;
                case ObjectType.ProductionSchedule:
                    return PrivilegeType.Productionschedules;
                case ObjectType.OptRestrictions:
                    return PrivilegeType.Optimizerrestrictions;
                case ObjectType.ClusterJob:
                    return PrivilegeType.Job;
                default:
                    return PrivilegeType.Undefined;
            }
        }

        public static ObjectType ToReserveObjectType(ObjectType feederObjectType)
        {
            // Both MatrixTrayFeederType and TrayFeederType map to TrayReserveType, so a round trip
            // through ToFeederObjectType turns MatrixTrayFeederType into TrayFeederType.
            switch (feederObjectType)
            {
                case ObjectType.TapeFeederType:
                    return ObjectType.TapeFixedReserveType;
                case ObjectType.LinearFeederType:
                    return ObjectType.LinearReserveType;
                case ObjectType.TrayFeederType:
                    return ObjectType.TrayReserveType;
                case ObjectType.MatrixTrayFeederType:
                    return ObjectType.TrayReserveType;
                default:
                    return ObjectType.Null;
            }
        }

        public static string ToString(ObjectServerType ost)
        {
            // Indexes the ObjectType name list with the server type's integer, so it returns the
            // name of the ObjectType with the same value; a value outside the list throws
            // ArgumentOutOfRangeException.
            return ListObjectTypeNames[(int)ost];
        }

        public static string ToString(ObjectType st)
        {
            return ListObjectTypeNames[(int)st];
        }

        public static string ToString(FolderType ft)
        {
            // Removes the 1000 offset before indexing, e.g. FolderType 1005 returns the name at
            // index 5.
            return ListObjectTypeNames[(int)ft - 1000];
        }

        public static string ToString(FolderServerType ft)
        {
            return ListObjectTypeNames[(int)ft - 1000];
        }

        #endregion

        #region Methods

        private static void Initialize()
        {
            try
            {
                // Enum.GetValues returns the values in ascending order, so list index i lines up
                // with ObjectType value i while the values are consecutive from 0.
                foreach (ObjectType ot in Enum.GetValues(typeof(ObjectType)))
                {
                    ListObjectTypeNames.Add(ot.ToString());
                }

                // Adding dictionary for server object types
                ListServerObjectTypes.Clear();
                foreach (ObjectServerType ost in Enum.GetValues(typeof(ObjectServerType)))
                {
                    // All and the zero-valued member are not server object types, so neither is
                    // listed or stored in the dictionary.
                    if (ost == ObjectServerType.All
                        || (int)ost == 0)
                    {
                        continue;
                    }

                    if (!ListServerObjectTypes.Contains((int)ost))
                    {
                        ListServerObjectTypes.Add((int)ost);
                    }

                    if (!DictServerObjectTypes.ContainsKey(ost.ToString()))
                    {
                        DictServerObjectTypes.Add(ost.ToString(), ost);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the static constructor still completes
                // and Globals stays usable with whatever was added before the failure.
                Logger.DoLog("Got exception in Globals.Initialize(): {0}", ex);
            }
        }

        #endregion
    }
}
