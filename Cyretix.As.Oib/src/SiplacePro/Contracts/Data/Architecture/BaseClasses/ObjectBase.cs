/*
 * Defines the serializable base contract for SiplacePro data objects, whose identity is one object
 * ID. EffectiveOID reads OID_Long when it is nonzero and otherwise falls back to the obsolete
 * 32-bit OID. Equals, GetHashCode and the == and != operators all compare only that value. The
 * KnownType lists let DataContractSerializer accept the listed derived types wherever an
 * ObjectBase or a StaticObjectBase is declared. StaticObjectBase and ServerObjectBase add no
 * members of their own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
	/// <summary>
	/// Name and Namespace fix the XML contract name, so renaming the class or its C# namespace
	/// leaves the wire format unchanged as long as these strings stay the same.
	/// </summary>
	[DataContract(
		Name = "ObjectBase",
		Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
	[KnownType(typeof(BodyHCyl))]
	[KnownType(typeof(BodyRect))]
	[KnownType(typeof(BodyVCyl))]
	[KnownType(typeof(BodyPolygon))]
	[KnownType(typeof(FidShapeDiamond))]
	[KnownType(typeof(FidShapeRectangle))]
	[KnownType(typeof(FidShapeCross))]
	[KnownType(typeof(FidShapeEllipse))]
	[KnownType(typeof(FidShapeBarcode))]
	[KnownType(typeof(FidShapeCarrier))]
	[KnownType(typeof(FidShapeEdge))]
	[KnownType(typeof(LeadColumn))]
	[KnownType(typeof(LeadPolygonCircle))]
	[KnownType(typeof(LeadBlob))]
	[KnownType(typeof(LeadCorner))]
	[KnownType(typeof(LeadCenteringPin))]
	[KnownType(typeof(LeadGullwing))]
	[KnownType(typeof(LeadBallCircle))]
	[KnownType(typeof(LeadWraparound))]
	[KnownType(typeof(LeadJBend))]
	[KnownType(typeof(LeadRectangle))]
	[KnownType(typeof(LeadPinRectangle))]
	[KnownType(typeof(LeadPinRound))]
	[KnownType(typeof(PatternFeature))]
	[KnownType(typeof(Group))]
	[KnownType(typeof(GroupGrid))]
	[KnownType(typeof(BoardHoleShapeCircular ))]
	public class ObjectBase : IEquatable<ObjectBase>
	{
		public ObjectBase() { }

		/// <summary>
		/// Still part of the wire contract, but ToString reads the type from ObjectType_Int, not
		/// from this property.
		/// </summary>
		[DataMember]
		[Obsolete]
		public ObjectType ObjectType { get; set; }

		/// <summary>
		/// EffectiveOID reads this value only when OID_Long is 0. Setting EffectiveOID overwrites
		/// it with the truncated ID.
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID { get; set; }

		/// <summary>
		/// Holds an ObjectType value as an integer. ToString casts it back, so defined values print
		/// by enum name and undefined ones print as the number.
		/// </summary>
		[DataMember(Order = 16)]
		public Int32 ObjectType_Int { get; set; }

		/// <summary>
		/// Members without an Order are written first, then the rest by ascending Order, with ties
		/// such as these two at 11 sorted alphabetically. The true defaults come from field
		/// initializers, which run for objects built with new but not for objects that
		/// DataContractSerializer creates, so a received object that lacks this member reads false.
		/// </summary>
		[DataMember(Order = 11)]
		public bool Persistible = true;

		[DataMember(Order = 11)]
		public bool IsResourceObject = true;

		[DataMember(Order = 17)]
		public bool Remodeled { get; set; }

		/// <summary>
		/// Starts empty only for objects built with new. A deserialized object holds the dictionary
		/// the data carried, or null if the member was absent.
		/// </summary>
		[DataMember(Order = 15)]
		public Dictionary<int, int> VersionNumbers = new Dictionary<int, int>();

		[DataMember(Order = 25)]
		public bool IsSystemObject { get; set; }

		/// <summary>
		/// A value of 0 means not set, and EffectiveOID then falls back to OID. An object whose two
		/// IDs are both 0 reports 0 and equals every other such object.
		/// </summary>
		[DataMember(Order = 26)]
		public long OID_Long { get; set; }

		/// <summary>
		/// Getter example: OID_Long 0 with OID 42 gives 42, while OID_Long 42 gives 42 whatever OID
		/// holds.
		/// </summary>
		public long EffectiveOID
		{
			get {
				if(OID_Long != 0)
					return OID_Long;
				return OID;
			}
			set {
				// Writes both fields so that consumers reading only OID also see the ID. The int
				// cast keeps only the low 32 bits: setting 5,000,000,000 stores 705,032,704 in
				// OID, while the getter still returns 5,000,000,000 from OID_Long.
				OID_Long = value;
				OID = (int)value;
			}
		}

		/// <summary>
		/// Builds a one-line log string of the identity and flags. The empty catch swallows any
		/// formatting failure and returns what was appended up to that point, so a failure inside
		/// the try does not reach the caller.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				// Prints whichever ID EffectiveOID would return, labelled with the field it came
				// from.
				if(OID_Long != 0)
					sb.AppendFormatSafe("OID_Long: {0}, ", OID_Long);
				else
					sb.AppendFormatSafe("OID: {0}, ", OID);
				sb.AppendFormatSafe("ObjectType_Int: {0}, ", (ObjectType)ObjectType_Int);
				sb.AppendFormatSafe("Persistable: {0}, ", Persistible);
				sb.AppendFormatSafe("IsResourceObject: {0}, ", IsResourceObject);
				sb.AppendFormatSafe("IsSystemObject: {0}, ", IsSystemObject);
				sb.AppendFormatSafe("Remodeled: {0}, ", Remodeled);
				sb.AppendFormatSafe("VersionNumbers: {0}, ", VersionNumbers.Log());
			}
			catch
			{
			}
			return sb.ToString();
		}

		#region "iequatable Interface"

		/// <summary>
		/// Matches any ObjectBase, including derived instances, by delegating to Equals(ObjectBase),
		/// so the result agrees with GetHashCode.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(ReferenceEquals(obj, null))
				return false;
			if(ReferenceEquals(this, obj))
				return true;
			if (!(obj is ObjectBase))
				return false;
			return Equals((ObjectBase)obj);
		}

		/// <summary>
		/// Identity is the ID alone. Two distinct instances, even of different derived types, are
		/// equal when their EffectiveOID values match, for example one with OID_Long 7 and one with
		/// OID_Long 0 and OID 7.
		/// </summary>
		public bool Equals(ObjectBase other)
		{
			if(ReferenceEquals(other, null))
				return false;
			if(ReferenceEquals(this, other))
				return true;
			return other.EffectiveOID == EffectiveOID;
		}

		/// <summary>
		/// Follows EffectiveOID, so an instance kept in a Dictionary or HashSet is found again only
		/// while its ID fields stay unchanged.
		/// </summary>
		public override int GetHashCode()
		{
			return EffectiveOID.GetHashCode();
		}

		/// <summary>
		/// Resolves to the static object.Equals, which returns true for two nulls, false when only
		/// one side is null, and otherwise calls the overridden Equals.
		/// </summary>
		public static bool operator ==(ObjectBase left, ObjectBase right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(ObjectBase left, ObjectBase right)
		{
			return !Equals(left, right);
		}

		#endregion
	}

	/// <summary>
	/// Adds only serialization metadata: the contract name and the nine machine type objects that
	/// may arrive where this type is declared.
	/// </summary>
	[DataContract(
		Name = "StaticObjectBase",
		Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType))]
	[KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType))]
	public class StaticObjectBase : NamedObjectBase
	{
		public StaticObjectBase() {}
	}

	/// <summary>
	/// Carries only its own data contract name and namespace on top of NamedObjectBase, and
	/// declares no known types.
	/// </summary>
	[DataContract(
		Name = "ServerObjectBase",
		Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
	public class ServerObjectBase : NamedObjectBase
	{
		public ServerObjectBase() {}
	}
}
