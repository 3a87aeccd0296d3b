/*
 * Converts between the proxy's object, server-object and folder enumerations, their names and
 * their reflection types, and supplies shared helpers: angle constants, file-name cleanup,
 * natural-order string comparison, attribute lookup and endpoint normalization. The name and
 * server-type conversions read three static tables that Initialize fills from the ObjectType and
 * ObjectServerType enumerations, so Initialize has to run before them. Folder numbers are object
 * numbers plus 1000 throughout. Types are resolved by joining a fixed namespace with an enum or
 * class name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using System.ServiceModel;


namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	public static class Globals
	{

		#region Constant Fields

		/// <summary>
		/// Math.Acos(-1) evaluates to π, so multiplying degrees by this gives radians: 90 ×
		/// DEGTORAD = π/2. RADTODEG is its inverse, and RAD360 and PI2 both hold 2π.
		/// </summary>
		public static readonly double DEGTORAD = Math.Acos(-1)/180;

		public static readonly double RADTODEG = 180 / Math.Acos(-1);

		public static readonly double RAD360 = Math.Acos(-1) * 2;

		public static readonly double PI = Math.Acos(-1);

		public static readonly double PI2 = 2*Math.Acos(-1);

		#endregion

		#region Static Fields

		/// <summary>
		/// Initialize fills this with the name of every ObjectType value in enumeration order. A
		/// name's position is the number used by the name lookups and, offset by 1000, by the
		/// FolderType conversions.
		/// </summary>
		private static readonly List<string> ListObjectTypeNames = new List<string>(100);

		/// <summary>
		/// Holds the integer value of every ObjectServerType except All and Null.
		/// IsServerObjectType tests ObjectType values against these numbers.
		/// </summary>
		private static readonly List<int> ListServerObjectTypes = new List<int>(50);

		/// <summary>
		/// Maps each ObjectServerType name, again without All and Null, to its value, so a simple
		/// class name can be turned back into the enum.
		/// </summary>
		private static readonly Dictionary<string, ObjectServerType> DictServerObjectTypes = new Dictionary<string, ObjectServerType>(50);

		#endregion

		#region Properties

		public static int MaxDepthOfFolderHierarchy { get; } = 10;
		public static int MaxDepthOfPanelHierarchy { get; } = 10;

		public static int MaxDepthStartidObjectsOfFolderHierarchy { get; } = 100000;

		public static int StartidFolders { get; } = 40000;


		public static int StartidObjects { get; } = 100000;

		#endregion

		#region Methods

		/// <summary>
		/// Runs two passes: every character from Path.GetInvalidFileNameChars, then every one from
		/// Path.GetInvalidPathChars, becomes '_'. The length never changes, so on Windows a/b:c
		/// comes back as a_b_c.
		/// </summary>
		public static string BuildLegalWindowsFileName(string strOriginalFileName)
		{
			var _strFileName = strOriginalFileName;

			//
			// Replace all illegal characters with '_'
			//
			var _arIllegalPathChars = Path.GetInvalidFileNameChars();

			_strFileName = _arIllegalPathChars.Aggregate(_strFileName, (current, illegalChar) => current.Replace(illegalChar, '_'));

			//
			// Replace all illegal path chars with '_'
			//
			_arIllegalPathChars = Path.GetInvalidPathChars();

			_strFileName = _arIllegalPathChars.Aggregate(_strFileName, (current, illegalChar) => current.Replace(illegalChar, '_'));

			return _strFileName;
		}

		/// <summary>
		/// Compares 2 strings that are alphanumeric.
		/// </summary>
		public static int CompareStringsAlphaNumeric(
			string str1, string str2
			)
		{
			// Compares case-insensitively, character by character up to the shorter length, until
			// the first run of digits that both strings have at the same positions. That run is
			// then extended on each side past that point and compared as a number.
			var _strLen1 = str1.Length;
			var _strLen2 = str2.Length;

			var _intStrLen = _strLen1 >= _strLen2 ? _strLen2 : _strLen1;

			var _numStr1 = "";
			var _numStr2 = "";

			var _bIsNumeric = false;
			var _ichar = 0;
			for (; _ichar < _intStrLen; _ichar++)
			{
				//boolean operation should be for number only
				if (char.IsDigit(str1[_ichar]) && char.IsDigit(str2[_ichar]))
				{
					_bIsNumeric = true;
					_numStr1 += str1[_ichar].ToString();
					_numStr2 += str2[_ichar].ToString();
				}
				else
				{
					// Once a shared digit run has started, the first position where not both
					// characters are digits ends it. Before that, the first letters that differ
					// after ToUpper decide the result.
					if (_bIsNumeric)
					{
						break;
					}

					if (char.ToUpper(str1[_ichar]) != char.ToUpper(str2[_ichar]))
					{
						return char.ToUpper(str1[_ichar]).CompareTo(char.ToUpper(str2[_ichar]));
					}
				}
			}

			// Example: Item9 against Item10 ends the first loop at index 5 with 9 and 1 collected.
			// This loop adds nothing to 9, and the next one adds 0 to make 10, so the result is
			// -1. Likewise a12b against a1c collects 12 and 1 and returns 1.
			for (var i = _ichar; i < _strLen1; i++)
			{
				if (char.IsDigit(str1[i]))
				{
					_numStr1 += str1[i].ToString();
				}
				else
				{
					break;
				}
			}
			for (var i = _ichar; i < _strLen2; i++)
			{
				if (char.IsDigit(str2[i]))
				{
					_numStr2 += str2[i].ToString();
				}
				else
				{
					break;
				}
			}
			double _nStr1 = 0;
			double _nStr2 = 0;
			// Numbers are parsed only when both sides collected digits. Otherwise both stay 0 and
			// the ordinal comparison below decides.
			if (_numStr1.Length > 0 && _numStr2.Length > 0)
			{
				_nStr1 = Convert.ToDouble(_numStr1);
				_nStr2 = Convert.ToDouble(_numStr2);
			}

			// Only the first digit run is compared numerically. Equal numbers, or strings without
			// a shared run, fall through to string.CompareOrdinal of both strings in upper case.
			if (_nStr1 < _nStr2)
			{
				return -1;
			}
			else if (_nStr1 > _nStr2)
			{
				return 1;
			}
			else if (Math.Abs(_nStr1 - _nStr2) < (double.Epsilon))
				return string.CompareOrdinal(str1.ToUpper(), str2.ToUpper());

			return -1;
		}

		/// <summary>
		/// Returns the Value of the first DefaultValueAttribute on the named public property,
		/// including inherited attributes. It returns null when the property does not exist or has
		/// no such attribute.
		/// </summary>
		public static object GetDefaultValue(Type type, string strProperty)
		{
			object _ret = null;

			var _propertyInfo = type.GetProperty(strProperty);

			if (_propertyInfo != null)
			{
				_ret = _propertyInfo.GetCustomAttributes(typeof(DefaultValueAttribute), true)
				.Cast<DefaultValueAttribute>()
				.Select(defaultValue => defaultValue.Value)
				.FirstOrDefault();
			}

			return (_ret);
		}



		/// <summary>
		/// Does the same lookup as GetDefaultValue but returns the RangeValueAttribute itself, or
		/// null. The loop stops after the first attribute.
		/// </summary>
		public static RangeValueAttribute GetRangeValueAttribute(Type type, string strProperty)
		{
			RangeValueAttribute _rangeValueAttribute = null;

			var _propertyInfo = type.GetProperty(strProperty);

			if (_propertyInfo != null)
			{
				foreach (Attribute _a in _propertyInfo.GetCustomAttributes(typeof(RangeValueAttribute), true))
				{
					_rangeValueAttribute = (RangeValueAttribute)_a;
					break;
				}
			}
			return (_rangeValueAttribute);
		}



		/// <summary>
		/// Each enum overload builds a namespace-qualified name from the enum value's name.
		/// Type.GetType without an assembly name searches only the calling assembly and the core
		/// library, and returns null when no class matches.
		/// </summary>
		public static Type GetType(ObjectType objectType)

		{

			var _strType = objectType.ToString();

			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + _strType);

		}



		public static Type GetType(ObjectServerType objectType)

		{

			var _strType = objectType.ToString();

			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + _strType);

		}



		public static Type GetType(FolderType ft)

		{

			var _strType = ft.ToString();

			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + _strType);

		}



		public static Type GetType(FolderServerType fst)

		{

			var _strType = fst.ToString();

			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + _strType);

		}



		/// <summary>
		/// Tries business objects, then architecture objects, then business extensions, and the
		/// first match wins. Null means none of the three namespaces holds the name.
		/// </summary>
		public static Type GetType(string strObjectName)

		{

			var _type =

				Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strObjectName) ??

				Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects." + strObjectName) ??

				Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Extensions." + strObjectName);



			return _type;

		}



		public static bool IsFeederObjectType(ObjectType objectType)

		{

			switch (objectType)

			{

				case ObjectType.MatrixTrayFeederType:

				case ObjectType.TrayFeederType:

				case ObjectType.TapeFeederType:

				case ObjectType.LinearFeederType:

					return (true);

			}



			return (false);

		}



		/// <summary>
		/// All over an empty string is true, so an empty input returns true. char.IsDigit also
		/// accepts non-ASCII decimal digits, while a sign or decimal point makes the result false.
		/// </summary>
		public static bool IsNumber(string str)
		{
			var _isNum = str.All(char.IsDigit);

			return _isNum;
		}



		/// <summary>
		/// Matches by integer value: true when the ObjectType number equals the number of any
		/// ObjectServerType loaded by Initialize.
		/// </summary>
		public static bool IsServerObjectType(ObjectType ot)

		{

			if (ListServerObjectTypes.Contains((int)ot))

				return (true);



			return (false);

		}



		/// <summary>
		/// Covers three types only. ToReserveObjectType maps MatrixTrayFeederType to
		/// TrayReserveType, but TrayReserveType comes back here as TrayFeederType, so that round
		/// trip changes the type.
		/// </summary>
		public static ObjectType ToFeederObjectType(ObjectType reserveObjectType)

		{

			switch (reserveObjectType)

			{

				case ObjectType.TapeFixedReserveType:

					return (ObjectType.TapeFeederType);



				case ObjectType.LinearReserveType:

					return (ObjectType.LinearFeederType);



				case ObjectType.TrayReserveType:

					return (ObjectType.TrayFeederType);

			}



			return (ObjectType.Null);

		}



		/// <summary>
		/// Folder types sit 1000 above the matching object server type: value 5 becomes FolderType
		/// 1005. ToObjectServerType(FolderType) subtracts the 1000 again.
		/// </summary>
		public static FolderType ToFolderType(ObjectServerType objectServerType)

		{

			return ((FolderType)((int)objectServerType + 1000));

		}



		public static FolderType FolderType(this ObjectServerType objectServerType)

		{

			return ((FolderType)((int)objectServerType + 1000));

		}



		/// <summary>
		/// Looks up the simple class name, without its namespace, in ListObjectTypeNames and adds
		/// 1000 to its index. Names that are not found give FolderType.Null.
		/// </summary>
		public static FolderType ToFolderType(Type type)

		{

			var _index = ListObjectTypeNames.IndexOf(type.Name);



			if (_index >= 0)

			{

				return ((FolderType)(_index + 1000));

			}



			return (Types.FolderType.Null);

		}



		public static FolderType ToFolderType(string className)

		{

			var _index = ListObjectTypeNames.IndexOf(className);



			if (_index >= 0)

			{

				return ((FolderType)(_index + 1000));

			}



			return (Types.FolderType.Null);

		}



		public static ObjectServerType ToObjectServerType(FolderType folderType)

		{

			return ((ObjectServerType)((int)folderType - 1000));

		}



		/// <summary>
		/// Uses type.Name, so classes with the same simple name in different namespaces map to the
		/// same value. Unknown names give ObjectServerType.Null.
		/// </summary>
		public static ObjectServerType ToObjectServerType(Type type)

		{

			if (DictServerObjectTypes.ContainsKey(type.Name))

				return DictServerObjectTypes[type.Name];



			return (ObjectServerType.Null);

		}

        public static ObjectServerType ToObjectServerType(string objectName)
        {
            if (DictServerObjectTypes.ContainsKey(objectName))
                return DictServerObjectTypes[objectName];

            return (ObjectServerType.Null);
        }


        /// <summary>
        /// Casts the list index straight to ObjectType, with no 1000 offset.
        /// </summary>
        public static ObjectType ToObjectType(Type type)
		{
			var _ind = ListObjectTypeNames.IndexOf(type.Name);



			if (_ind >= 0)

			{

				return (ObjectType)(_ind);

			}



			return (ObjectType.Null);

		}



		public static string ToObjectTypeName(ObjectServerType objectServerType)

		{

			return objectServerType.ToString();

		}



		public static string ToObjectTypeName(FolderType folderType)

		{

			return folderType.ToString();

		}



		/// <summary>
		/// ClusterJob shares the Job privilege, and any type not listed gives
		/// PrivilegeType.Undefined.
		/// </summary>
		public static PrivilegeType ToPrivilegeType(ObjectType objectType)
		{
			switch (objectType)

			{

				case ObjectType.ComponentShape:

					return (PrivilegeType.Packageform);

				case ObjectType.Component:

					return (PrivilegeType.Component);

				case ObjectType.FiducialType:

					return (PrivilegeType.Fiducial);

				case ObjectType.PlacementList:

					return (PrivilegeType.Placementlist);

				case ObjectType.Board:

					return (PrivilegeType.Board);

				case ObjectType.Table:

					return (PrivilegeType.Table);

				case ObjectType.Setup:

					return (PrivilegeType.Setup);

				case ObjectType.Recipe:

					return (PrivilegeType.Recipe);

				case ObjectType.Job:

					return (PrivilegeType.Job);

				case ObjectType.TrayReserveType:

					return (PrivilegeType.Wafflepacktray);

				case ObjectType.Station:

					return (PrivilegeType.Station);

				case ObjectType.Line:

					return (PrivilegeType.Line);

				case ObjectType.Folder:

					return (PrivilegeType.Folder);

				case ObjectType.NozzleType:

					return (PrivilegeType.Nozzletypes);

				case ObjectType.ComponentPackage:

					return (PrivilegeType.Componentpackages);

				case ObjectType.Inventory:

					return (PrivilegeType.Inventory);

				case ObjectType.ProductionSchedule:

					return (PrivilegeType.Productionschedules);

				case ObjectType.OptRestrictions:

					return (PrivilegeType.Optimizerrestrictions);

				case ObjectType.ClusterJob:

					return (PrivilegeType.Job);

			}



			return (PrivilegeType.Undefined);

		}



		public static ObjectType ToReserveObjectType(ObjectType feederObjectType)

		{

			switch (feederObjectType)

			{

				case ObjectType.TapeFeederType:

					return (ObjectType.TapeFixedReserveType);



				case ObjectType.LinearFeederType:

					return (ObjectType.LinearReserveType);



				case ObjectType.TrayFeederType:

				case ObjectType.MatrixTrayFeederType:
					return (ObjectType.TrayReserveType);

			}



			return (ObjectType.Null);

		}



		/// <summary>
		/// These overloads index ListObjectTypeNames directly, so they need Initialize to have run.
		/// A number outside the list throws ArgumentOutOfRangeException, and the folder overloads
		/// subtract 1000 first.
		/// </summary>
		public static string ToString(ObjectServerType ost)

		{

			return (ListObjectTypeNames[(int)ost]);

		}



		public static string ToString(ObjectType st)

		{

			return (ListObjectTypeNames[(int)st]);

		}



		public static string ToString(FolderType ft)

		{

			return (ListObjectTypeNames[((int)ft - 1000)]);

		}



		public static string ToString(FolderServerType ft)

		{

			return (ListObjectTypeNames[((int)ft - 1000)]);

		}



		#endregion

		#region Enumerations

		internal enum TypeOfObject

		{

			Unknown,

			ServerOrNonserverObject,

			StaticServerObject,

			SystemObjectServerOrNonserver,

			StaticNonserverObject,

			SystemFolder,

			UncommittedObject



		}
		#endregion



		#region Initialization

		/// <summary>
		/// Must run before the name and server-type lookups above. ListObjectTypeNames is only
		/// appended to. The server list is cleared first, and both server collections skip values
		/// already present.
		/// </summary>
		internal static void Initialize()

		{

			foreach (ObjectType ot in Enum.GetValues(typeof(ObjectType)))

			{

				ListObjectTypeNames.Add(ot.ToString());

			}



			ListServerObjectTypes.Clear();

			foreach (ObjectServerType ost in Enum.GetValues(typeof(ObjectServerType)))

			{

				if (ost == ObjectServerType.All || ost == ObjectServerType.Null)

					continue;



				if (!ListServerObjectTypes.Contains((int)ost))

					ListServerObjectTypes.Add((int)ost);



				if (!DictServerObjectTypes.ContainsKey(ost.ToString()))

					DictServerObjectTypes.Add(ost.ToString(), ost);

			}

		}
		#endregion


		#region Replace localhost with machine name

		public static System.ServiceModel.EndpointAddress MakeComparable(this EndpointAddress address)
		{
			// Goes through the string form so the new address carries the normalized text.
			return new EndpointAddress(MakeEndpointComparable(address.ToString()));
		}

		public static string MakeEndpointComparable(this string endpointAddressString)
		{
			// Lowercasing first makes the replacements below, and later comparisons of the result,
			// independent of letter case.
			var result = endpointAddressString.ToLowerInvariant();

			// Replace siemens.siplace with cyretix.as & localhost with the local machine's name
			result = result.Replace("siemens.siplace","cyretix.as").Replace("localhost",EndpointHelper.MachineName);
			
			return result;
		}


		#endregion 

	}
}
