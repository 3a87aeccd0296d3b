/*
 * Static helpers for the proxy: conversions between the ObjectType, ObjectServerType, FolderType,
 * FolderServerType and PrivilegeType enums, reflection lookups of business types by name, angle
 * constants, and string utilities for file names, natural-order comparison and endpoint addresses.
 * Initialize fills two name lists and a dictionary from the enums. The name-based conversions read
 * only these collections, so Initialize must run first. Until it does, those conversions return
 * Null or false, and the ToString overloads throw. Folder values come from object values by adding
 * 1000 and go back by subtracting it. The GetType overloads build a full type name in a fixed
 * namespace and return null when no such type loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy
{
	/// <summary>
	/// 	Container zur Verwaltung von globalen Variablen
	/// </summary>
	public static class Globals
	{
		#region Construction

		/// <summary>
		/// 	Initializes globals
		/// </summary>
		internal static void Initialize()
		{
			// Names are appended in the order Enum.GetValues returns them, which is ascending
			// value. A name's index therefore equals its ObjectType value only while the enum runs
			// 0, 1, 2 and so on without gaps. ToObjectType, ToFolderType(Type/string) and the
			// ToString overloads depend on that.
			foreach (ObjectType objectType in Enum.GetValues(typeof(ObjectType)))
				ListObjectTypeNames.Add(objectType.ToString());
			// The list is cleared and each add below is guarded, so a repeated Initialize or enum
			// members sharing a value do not duplicate entries here.
			ListServerObjectTypes.Clear();
			foreach (ObjectServerType objectType in Enum.GetValues(typeof(ObjectServerType)))
			{
				// All and the zero value are left out of both collections, so ToObjectServerType
				// returns Null for their names and IsServerObjectType returns false for their
				// numbers.
				if (objectType == ObjectServerType.All || objectType == 0)
					continue;
                if (!ListServerObjectTypes.Contains((int)objectType))
					ListServerObjectTypes.Add((int)objectType);
				// Keys are the enum member names compared ordinally and case-sensitively by the
				// default string comparer, so a class or object name must be spelled exactly like
				// a member to match.
				if (!DictServerObjectTypes.ContainsKey(objectType.ToString()))
					DictServerObjectTypes.Add(objectType.ToString(), objectType);				
			}
		}

		#endregion

		#region Attributes & Enum, Consts, Fields

		/// <summary>
		/// Unknown is 0, so a default-initialized value reads as Unknown.
		/// </summary>
		internal enum TypeOfObject
		{
			Unknown = 0,
			ServerOrNonserverObject,
			StaticServerObject,
			SystemObjectServerOrNonserver,
			StaticNonserverObject,
			SystemFolder,
			UncommittedObject,
		}

		public static int StartidFolders { get; } = 40000;

		public static int StartidObjects { get; } = 100000;

		public static int MaxDepthOfFolderHierarchy { get; } = 10;

		public static int MaxDepthOfPanelHierarchy { get; } = 10;

		public static int MaxDepthStartidObjectsOfFolderHierarchy { get; } = 100000;

		/// <summary>
		/// Holds ObjectType member names. A name's position is treated as its ObjectType value, and
		/// that position plus 1000 as its FolderType value.
		/// </summary>
		private static readonly List<string> ListObjectTypeNames = new List<string>(100);

		/// <summary>
		/// Integer values of the ObjectServerType members except All and 0; IsServerObjectType
		/// tests ObjectType values against it by number.
		/// </summary>
		private static readonly List<int> ListServerObjectTypes = new List<int>(50);

		private static readonly Dictionary<string, ObjectServerType> DictServerObjectTypes = new Dictionary<string, ObjectServerType>(50);

		/// <summary>
		/// Math.Acos(-1.0) is π, so DEGTORAD turns degrees into radians (90 * DEGTORAD = π/2 ≈
		/// 1.5708), and RADTODEG is its inverse.
		/// </summary>
		public static readonly double DEGTORAD = Math.Acos(-1.0)/180.0;
		public static readonly double RADTODEG = 180.0/Math.Acos(-1.0);
		/// <summary>
		/// RAD360 and PI2 hold the same value, 2π.
		/// </summary>
		public static readonly double RAD360 = Math.Acos(-1.0)*2.0;
		public static readonly double PI = Math.Acos(-1.0);
		public static readonly double PI2 = 2.0*Math.Acos(-1.0);

		#endregion
		#region Properties

		#endregion
		#region Methods

		#region Static Methods

		/// <summary>
		/// Each character that Path reports as invalid in a file name, then each one invalid in a
		/// path, is replaced by '_'. There is one Replace per character, so the length never
		/// changes; on Windows "a?b*.txt" becomes "a_b_.txt". The input must not be null, since the
		/// first Replace is called on it.
		/// </summary>
		public static string BuildLegalWindowsFileName(string strOriginalFileName)
		{
			var strResult = strOriginalFileName;
			strResult = Path.GetInvalidFileNameChars().Aggregate(strResult, (current, illegalChar) => current.Replace(illegalChar, '_'));
			strResult = Path.GetInvalidPathChars().Aggregate(strResult, (current, illegalChar) => current.Replace(illegalChar, '_'));
			return strResult;
		}

		/// <summary>
		/// Natural, case-insensitive comparison returning negative, zero or positive. Characters
		/// are compared upper-cased until they differ, and a digit run both strings share at the
		/// same position is compared by numeric value. For "abc10" vs "abc9", the loop collects "1"
		/// and "9", the tail loop adds "0" to the first, and 10 &gt; 9 gives 1. Neither string may
		/// be null.
		/// </summary>
		public static int CompareStringsAlphaNumeric(string str1, string str2)
		{
			var len1 = str1.Length;
			var len2 = str2.Length;
			var len = len1 >= len2 ? len2 : len1; // use shortest length
			var number1 = "";
			var number2 = "";
			var bNumberSection = false; // flag for immediate digit distinction
			var j = 0;
			// j lives outside the loop because the tail loops below continue collecting digits
			// from where this loop stopped.
			for (; j < len; j++)
			{
				if (Char.IsDigit(str1[j]) && Char.IsDigit(str2[j]))
				{
					bNumberSection = true;
					number1 += str1[j];
					number2 += str2[j];
				}
				else
				{
					// The first non-digit after a shared digit run ends the scan, so the numbers
					// are completed and compared before any later differing characters are looked
					// at.
					if (bNumberSection) // digit in number section -> end number check
						break;
					if (Char.ToUpper(str1[j]) != Char.ToUpper(str2[j])) // no digit in compare -> compare chars
						return (Char.ToUpper(str1[j]).CompareTo(Char.ToUpper(str2[j])));
				}
			}
			// end of loop
			// works also for equal strings => either over remainder digits 
			// or over StringComparison.OrdinalIgnoreCase
			for (var i = j; i < len1; i++)
			{
				if (!Char.IsDigit(str1[i]))
					break;
				number1 += str1[i];
			}
			for (var i = j; i < len2; i++)
			{
				if (!Char.IsDigit(str2[i]))
					break;
				number2 += str2[i];
			}

			double nr1 = 0;
			double nr2 = 0;
			// A number counts only when both strings supplied digits. Otherwise both stay 0 and
			// the ordinal fallback decides: "a1" vs "a" compares "A1" with "A" and is positive.
			if (number1.Length > 0 && number2.Length > 0)
			{
				nr1 = Convert.ToDouble(number1);
				nr2 = Convert.ToDouble(number2);
			}
			if (nr1 < nr2) // number1 smaller -> str1 smaller
				return (-1);
			if (nr1 > nr2) // number2 smaller -> str2 smaller
				return (1);
			// number1 == number2 -> compare Rest of string in upper case

			return Math.Abs(nr1 - nr2) < Double.Epsilon ? string.CompareOrdinal(str1.ToUpper(), str2.ToUpper()) : -1;
		}

		/// <summary>
		/// Returns the Value of the first DefaultValueAttribute on the named public property. It
		/// returns null when the property or the attribute is missing, and also when the
		/// attribute's own value is null.
		/// </summary>
		public static object GetDefaultValue(Type type, string strProperty)
		{
			PropertyInfo property = type.GetProperty(strProperty);
			if (property != null)
			{
				var selDefaultValues = property.GetCustomAttributes(typeof (DefaultValueAttribute), true).Cast<DefaultValueAttribute>().Select(defaultValue => defaultValue.Value);

				return selDefaultValues.FirstOrDefault();
			}
			return null;
		}

		/// <summary>
		/// Returns the first RangeValueAttribute found on the named public property, or null when
		/// there is none; the loop exits after its first element.
		/// </summary>
		public static RangeValueAttribute GetRangeValueAttribute(Type type, string strProperty)
		{
			RangeValueAttribute result = null;
			PropertyInfo property = type.GetProperty(strProperty);
			if (property != null)
			{
				object[] attributes = property.GetCustomAttributes(typeof (RangeValueAttribute), true);
				foreach (object obj in attributes)
				{
					result = (RangeValueAttribute) obj;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Type.GetType with a name lacking an assembly part looks only in the calling assembly and
		/// the core library, and returns null when nothing matches; the overloads below work the
		/// same way.
		/// </summary>
		public static Type GetType(ObjectType objectType)
		{
			string strName = objectType.ToString();
			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strName);
		}

		public static Type GetType(ObjectServerType objectType)
		{
			string strName = objectType.ToString();
			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strName);
		}

		/// <summary>
		/// FolderType and FolderServerType member names are used directly as class names in the
		/// same namespace.
		/// </summary>
		public static Type GetType(FolderType ft)
		{
			string strName = ft.ToString();
			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strName);
		}

		public static Type GetType(FolderServerType fst)
		{
			string strName = fst.ToString();
			return Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strName);
		}

		/// <summary>
		/// Searches three namespaces in a fixed order and returns the first type found, so a name
		/// present in more than one resolves to the business object class.
		/// </summary>
		public static Type GetType(String strObjectName)
		{
			// Look in proxy normal object context.
			Type result = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + strObjectName);
			if (result != null)
				return result;

			// Look in proxy architecture object context.
			result = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects." + strObjectName);
			if (result != null)
				return result;

			// Look in proxy extension object context.
			result = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Extensions." + strObjectName);

			// Result may be null here.
			return result;
		}

		public static bool IsFeederObjectType(ObjectType objectType)
		{
			switch(objectType)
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

		/// <summary>
		/// An empty string returns true, since All is true for an empty sequence. Char.IsDigit also
		/// accepts non-ASCII decimal digits.
		/// </summary>
		public static bool IsNumber(string str)
		{
			return str.All(Char.IsDigit);
        }

		/// <summary>
		/// Compares the ObjectType's integer value with the ObjectServerType values collected by
		/// Initialize, so it relies on both enums giving the same number to the same kind of
		/// object.
		/// </summary>
		public static bool IsServerObjectType(ObjectType ot)
		{
			if (ListServerObjectTypes.Contains((int) ot))
				return true;
			return false;
		}

		/// <summary>
		/// Maps a reserve type to its feeder type and anything else to Null. TrayReserveType always
		/// maps back to TrayFeederType, so MatrixTrayFeederType does not survive a round trip
		/// through ToReserveObjectType.
		/// </summary>
		public static ObjectType ToFeederObjectType(ObjectType reserveObjectType)
		{
			switch(reserveObjectType)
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

		/// <summary>
		/// Adds 1000 to the server type's value, so a member with value 5 gives FolderType 1005.
		/// The cast accepts any int, so the result need not be a defined FolderType member.
		/// </summary>
		public static FolderType ToFolderType(ObjectServerType objectServerType)
		{
			return (FolderType) ((int) objectServerType + 1000);
		}

		/// <summary>
		/// Extension form of ToFolderType(ObjectServerType), using the same +1000 arithmetic.
		/// </summary>
		public static FolderType FolderType(this ObjectServerType objectServerType)
		{
			return (FolderType) ((int) objectServerType + 1000);
		}

		/// <summary>
		/// Uses the type's short Name, so its namespace is ignored. The ObjectType position plus
		/// 1000 gives the result, or FolderType.Null when the name is not an ObjectType member.
		/// </summary>
		public static FolderType ToFolderType(Type type)
		{
			int ix = ListObjectTypeNames.IndexOf(type.Name);
			if (ix >= 0)
				return (FolderType) (ix + 1000);
			return Types.FolderType.Null;
		}

		public static FolderType ToFolderType(string className)
		{
			int ix = ListObjectTypeNames.IndexOf(className);
			if (ix >= 0)
				return (FolderType) (ix + 1000);
			return Types.FolderType.Null;
		}

		/// <summary>
		/// Inverse of ToFolderType: FolderType 1005 gives ObjectServerType 5.
		/// </summary>
		public static ObjectServerType ToObjectServerType(FolderType folderType)
		{
			return (ObjectServerType) ((int) folderType - 1000);
		}

		/// <summary>
		/// Looks the short type name up among the server type names; names of All, the zero value
		/// or non-server types give Null.
		/// </summary>
		public static ObjectServerType ToObjectServerType(Type type)
		{
			if (DictServerObjectTypes.ContainsKey(type.Name))
				return DictServerObjectTypes[type.Name];
			return ObjectServerType.Null;
		}

		public static ObjectServerType ToObjectServerType(string objectName)
		{
			if (DictServerObjectTypes.ContainsKey(objectName))
				return DictServerObjectTypes[objectName];
			return ObjectServerType.Null;
		}

		/// <summary>
		/// The position of the type name in the ObjectType name list is cast back to ObjectType; an
		/// absent name gives Null.
		/// </summary>
		public static ObjectType ToObjectType(Type type)
		{
			int ix = ListObjectTypeNames.IndexOf(type.Name);
			if (ix >= 0)
				return (ObjectType) (ix);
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

		/// <summary>
		/// Both Job and ClusterJob map to PrivilegeType.Job; any type not listed gives Undefined.
		/// </summary>
		public static PrivilegeType ToPrivilegeType(ObjectType objectType)
		{
			switch (objectType)
			{
				case ObjectType.ComponentShape:	return PrivilegeType.Packageform;
				case ObjectType.Component:	return PrivilegeType.Component;
				case ObjectType.FiducialType:	return PrivilegeType.Fiducial;
				case ObjectType.PlacementList:	return PrivilegeType.Placementlist;
				case ObjectType.Board:	return PrivilegeType.Board;
				case ObjectType.Table:	return PrivilegeType.Table;
				case ObjectType.Setup:	return PrivilegeType.Setup;
				case ObjectType.Recipe:	return PrivilegeType.Recipe;
				case ObjectType.Job:	return PrivilegeType.Job;
				case ObjectType.TrayReserveType:	return PrivilegeType.Wafflepacktray;
				case ObjectType.Station:	return PrivilegeType.Station;
				case ObjectType.Line:	return PrivilegeType.Line;
				case ObjectType.Folder:	return PrivilegeType.Folder;
				case ObjectType.NozzleType:	return PrivilegeType.Nozzletypes;
				case ObjectType.ComponentPackage:	return PrivilegeType.Componentpackages;
				case ObjectType.Inventory:	return PrivilegeType.Inventory;
				case ObjectType.ProductionSchedule:	return PrivilegeType.Productionschedules;
				case ObjectType.OptRestrictions:	return PrivilegeType.Optimizerrestrictions;
				case ObjectType.ClusterJob:	return PrivilegeType.Job;
			}
			return PrivilegeType.Undefined;
		}

		/// <summary>
		/// Both tray feeder kinds share TrayReserveType; other inputs give Null.
		/// </summary>
		public static ObjectType ToReserveObjectType(ObjectType feederObjectType)
		{
			switch (feederObjectType)
			{
				case ObjectType.TapeFeederType:
					return ObjectType.TapeFixedReserveType;
				case ObjectType.LinearFeederType:
					return ObjectType.LinearReserveType;
				case ObjectType.TrayFeederType:
				case ObjectType.MatrixTrayFeederType:
					return ObjectType.TrayReserveType;
			}
			return ObjectType.Null;
		}

		/// <summary>
		/// Indexes the ObjectType name list with an ObjectServerType value, so the name is right
		/// only when both enums number the member alike. Values outside the list throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static string ToString(ObjectServerType ost)
		{
			return ListObjectTypeNames[(int) ost];
		}

		public static string ToString(ObjectType st)
		{
			return ListObjectTypeNames[(int) st];
		}

		/// <summary>
		/// Subtracting 1000 returns to the ObjectType position; a value below 1000 gives a negative
		/// index and throws.
		/// </summary>
		public static string ToString(FolderType ft)
		{
			return ListObjectTypeNames[(int) ft - 1000];
		}

		public static string ToString(FolderServerType ft)
		{
			return ListObjectTypeNames[(int) ft - 1000];
		}

		#endregion

		/// <summary>
		/// Rebuilds the address from its normalized string, so addresses differing only in case, in
		/// the replaced prefix or in localhost versus the machine name compare alike.
		/// </summary>
		public static EndpointAddress MakeComparable(this EndpointAddress address)
		{
			return new EndpointAddress(MakeEndpointComparable(address.ToString()));
		}

		/// <summary>
		/// Lower-casing comes first so the two replacements, whose search text is lower-case, apply
		/// whatever the original case was.
		/// </summary>
		public static string MakeEndpointComparable(this string endpointAddressString)
		{
			// Fix up siemens derived names to be consistent.
			return endpointAddressString.ToLowerInvariant().Replace("siemens.siplace", "cyretix.as").Replace("localhost", EndpointHelper.MachineName);
		}

		#endregion
	}
}
