/*
 * Describes one notification event for a server object and holds its property changes as a list of
 * packets. Equality and hashing use only the object type, server, property count, object id and
 * Linked flag. Two updates with different packets or time stamps therefore compare equal with ==
 * and collide as dictionary keys. ContainsRefereneceToServer scans the packets, and ToString
 * flattens everything, packets included, into one log line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// Notification block as structured notification event
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUpdate : IEquatable<NotificationUpdate>
    {

        [DataMember]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// This field has no DataMember, so it is never transmitted and is false on every
        /// deserialized instance.
        /// </summary>
        public bool Processed;

        [DataMember]
        public int ServerId { get; set; }

        [DataMember]
        public int PropertyCount { get; set; }

        [DataMember]
        public int OID { get; set; }

        [DataMember]
        public List<NotificationUpdatePacket> Packets
        {
            get { return m_packets; } 
            set { m_packets = value;}
        }

        [DataMember]
        public bool Linked { get; set; }

        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        /// <summary>
        /// Returns true at the first packet with IsReferenceToServer set and false for an empty
        /// list; Packets must not be null here. That packet flag is not serialized, so this only
        /// sees values set on this side.
        /// </summary>
        public bool ContainsRefereneceToServer
        {
            get { foreach (var p in m_packets)
                {if(p.IsReferenceToServer)return true;}
                return false; }
        }

        /// <summary>
        /// Backing list for Packets. The initializer gives constructed instances an empty list, and
        /// any assigned or deserialized value replaces it.
        /// </summary>
        List<NotificationUpdatePacket> m_packets = new List<NotificationUpdatePacket>();

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requiring an exact type match keeps a subclass instance from comparing equal to a
            // base instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((NotificationUpdate)obj);
        }

        public bool Equals(NotificationUpdate other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return ObjectType_Int == other.ObjectType_Int && ServerId == other.ServerId && PropertyCount == other.PropertyCount && OID == other.OID && Linked.Equals(other.Linked);
        }

        public override int GetHashCode()
        {
            // The unchecked block lets the multiply-and-xor wrap on overflow; for example,
            // ObjectType_Int 1 and ServerId 2 give (1 * 397) ^ 2 = 399 after two steps. It hashes
            // exactly the fields Equals compares, so equal objects always hash alike.
            unchecked
            {
                var hashCode = ObjectType_Int;
                hashCode = (hashCode * 397) ^ ServerId;
                hashCode = (hashCode * 397) ^ PropertyCount;
                hashCode = (hashCode * 397) ^ OID;
                hashCode = (hashCode * 397) ^ Linked.GetHashCode();
                return hashCode;
            }
        }

        public static bool operator ==(NotificationUpdate left, NotificationUpdate right)
        {
            // Delegates to the static object.Equals, which handles null on either side before
            // calling the overridden Equals, so null == null is true.
            return Equals(left, right);
        }

        public static bool operator !=(NotificationUpdate left, NotificationUpdate right)
        {
            return !Equals(left, right);
        }
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);
                log.AppendFormatSafe(" ServerId: '{0}',", ServerId);
                log.AppendFormatSafe(" OID: '{0}',", OID);
                log.AppendFormatSafe(" PropertyCount: '{0}',", PropertyCount);
                log.AppendFormatSafe(" Linked: '{0}',", Linked);
                log.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                log.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                log.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
                log.AppendFormatSafe(" Packets: '{0}'", Packets.Log());
            }
            catch { }
            return log.ToString();
        }
    }
}
