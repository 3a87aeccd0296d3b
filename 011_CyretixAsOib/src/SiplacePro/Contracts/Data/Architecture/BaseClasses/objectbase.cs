/*
 * Root data contract for SiplacePro architecture objects. It holds the OID, a type code, flags and
 * version numbers that every derived contract inherits, and it defines identity purely by OID.
 * Equals, GetHashCode and the == and != operators all reduce to comparing OID, so instances with
 * the same OID are equal and hash alike, even when they are of different derived types. ToString
 * prints the fields for logging and swallows failures from its appends.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    /// <summary>
    /// KnownType lets the serializer accept these derived types wherever a member is declared as
    /// ObjectBase. A further subtype sent in such a member must be added here, or deserialization
    /// fails.
    /// </summary>
    [DataContract (Name = "ObjectBase", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    [KnownType(typeof(BodyHCyl))]
    [KnownType(typeof(BodyRect))]
    [KnownType(typeof(BodyVCyl))]
    [KnownType(typeof(BodyPolygon))]
    [KnownType(typeof(FidShapeDiamond))]
    [KnownType(typeof(FidShapeRectangle))]
    [KnownType(typeof(FidShapeCross))]
    [KnownType(typeof(FidShapeEllipse))]
    [KnownType(typeof(FidShapeBarcode))]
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

    public class ObjectBase : IEquatable<ObjectBase>
    {
        /// <summary>
        /// Members without an Order are written first, then ordered members in ascending order,
        /// with ties broken alphabetically. So IsResourceObject precedes Persistible, and base
        /// members precede a derived class's own.
        /// </summary>
        [DataMemberAttribute()]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMemberAttribute()]
        public int OID { get; set; }

        [DataMemberAttribute(Order = 16)]
        public int ObjectType_Int { get; set; }

        /// <summary>
        /// DataContractSerializer does not run field initializers when it creates an instance. If
        /// this member is absent from incoming data it reads false rather than true; the same holds
        /// for IsResourceObject, and VersionNumbers would be null.
        /// </summary>
        [DataMemberAttribute(Order = 11)]
        public bool Persistible = true;

        [DataMemberAttribute(Order = 11)]
        public bool IsResourceObject = true;

        [DataMemberAttribute(Order = 15)]
        public Dictionary<int, int> VersionNumbers =
            new Dictionary<int, int>();

        [DataMemberAttribute(Order = 17)]
        public bool Remodeled { get; set; }

        [DataMemberAttribute(Order = 25)]
        public bool IsSystemObject { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("OID: {0}, ", OID);
                sb.AppendFormatSafe("ObjectType_Int: {0}, ", ObjectType_Int);
                sb.AppendFormatSafe("Persistable: {0}, ", Persistible);
                sb.AppendFormatSafe("IsResourceObject: {0}, ", IsResourceObject);
                sb.AppendFormatSafe("IsSystemObject: {0}, ", IsSystemObject);
                sb.AppendFormatSafe("Remodeled: {0}, ", Remodeled);
                sb.AppendFormatSafe("VersionNumbers: {0}, ", VersionNumbers.Log());
            }
            catch
            {
                // ignored
            }
            return sb.ToString();
        }

        #region Equality And Hashcode

        /// <summary>
        /// Matches any ObjectBase, including derived instances, by delegating to Equals(ObjectBase),
        /// so the result agrees with GetHashCode; == follows this method.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            return ReferenceEquals(this, obj) || obj is ObjectBase && Equals((ObjectBase) obj);
        }

        public bool Equals(ObjectBase other)
        {
            if (ReferenceEquals(other, null)) return false;

            // Comparison is by OID only. An instance with OID 5 equals any other ObjectBase with
            // OID 5, and two fresh instances both left at OID 0 are equal too.
            return ReferenceEquals(this, other) || other.OID == OID;
        }

        /// <summary>
        /// Returns OID so that equal objects hash alike. Changing OID while the object is a
        /// dictionary key or set member makes it unfindable there.
        /// </summary>
        public override int GetHashCode()
        {
            return OID;
        }

        public static bool operator ==(ObjectBase left, ObjectBase right)
        {
            // The static object.Equals returns true when both sides are null and false when only
            // one is; otherwise it calls the Equals(object) override.
            return Equals(left, right);
        }

        public static bool operator !=(ObjectBase left, ObjectBase right)
        {
            return !Equals(left, right);
        }

        #endregion
    }
}
