namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
	#region using
	using System;
	using System.Text;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using System.Linq;
	#endregion using
	/// <summary>
	/// Defines a notification update
	/// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUpdate : IEquatable<NotificationUpdate>
	{
		#region public

		#region public properties

        /// <summary>
        /// Defines the object type of this NotificationUpdate instance. It is not serialized here, because
        /// this NotificationUpdate object will be referenced by a subclass that has an own objecttype property
        /// </summary>
        [DataMember]
        [Obsolete]
	    public ObjectType ObjectType { get; set; }

        /// <summary>
        /// Defines the server ID
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new ServerId_Long property instead.")]
        public int ServerId
		{
            // Derived from ServerId_Long. The cast keeps the low 32 bits, so 4294967297 reads as
            // 1.
            get { return (int)ServerId_Long; }
		    // The data contract serializer requires a setter. The received value is dropped.
		    set {}
		}
	
        /// <summary>
		/// Holds the packets that update objects
		/// </summary>
		[DataMember]
		public List<NotificationUpdatePacket> Packets { get; set; }

        /// <summary>
		/// Holds the number of required packets to update the received update
		/// </summary>
		[DataMember]
        [Obsolete]
		public int PropertyCount
		{
            // Derived from Packets, so Packets must be non-null whenever this member is read,
            // including during serialization.
            get { return Packets.Count; }
		    // The sent count is ignored on receipt. The count always follows the packet list.
		    set {}
		}

        /// <summary>
		/// Holds the id of the updating object
		/// </summary>
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
		{
            // Derived from OID_Long with the same 32-bit truncation.
            get { return (int)OID_Long; }
		    set {}
		}

		/// <summary>
		/// Indicates if the updates is linked to the next updated
		/// </summary>
		[DataMember]
		public bool Linked { get; set; }
        
        /// <summary>
        /// Holds the ObjectType value.
        /// This is needed, because in remodeled scenario the objecttype must be serialized without opening the other objects.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        /// <summary>
		/// Holds the id of the updating object
		/// </summary>
        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        /// <summary>
        /// Defines the server ID
        /// </summary>
        [DataMember(Order = 26)]
        public long ServerId_Long { get; set; }

        /// <summary>
        /// The optional server side notification version that comes down from the server. It must be set manually.
        /// </summary>
        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        /// <summary>
        /// The optional timestamp for last update of this object. It must be set manually.
        /// </summary>
        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// The optional timestamp for creation of this object. It must be set manually.
        /// </summary>
        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        /// <summary>
        /// Returns true, if this NotificationUpdate contains at least one Packet referencing another server object in any form
        /// </summary>
        public bool ContainsRefereneceToServer
        {
            // Returns on the first packet flagged IsReferenceToServer. An empty list yields false,
            // and a null list throws.
            get
            {
                foreach (NotificationUpdatePacket packet in Packets)
                {
                    if (packet.IsReferenceToServer)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        #endregion public properties

        #region public constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="NotificationUpdate"/> class.
		/// </summary>
        public NotificationUpdate()
        {
            // Deserialization skips this constructor, so Packets can be null on a received
            // instance if the member is absent.
            Packets = new List<NotificationUpdatePacket>();
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="NotificationUpdate"/> class.
		/// </summary>
        /// <param name="originalUpdate">The update whose flags, timestamps and server version are taken over</param>
        /// <param name="remodeledPacket">The remodeled packet that provides the ids, the property and the values</param>
        /// <param name="notificationUpdatePacket">The packet that provides the packet id, the server reference flag and the version</param>
        public NotificationUpdate(NotificationUpdate originalUpdate, RemodeledNotificationUpdatePacket remodeledPacket, NotificationUpdatePacket notificationUpdatePacket)
            : this()
        {
            // The update takes its object identity from the remodeled packet. The new packet below
            // takes its OID_Long from notificationUpdatePacket, so the two ids need not match.
            // None of the three arguments may be null.
            OID_Long = remodeledPacket.OID_Long;
            ServerId_Long = remodeledPacket.ServerOID;
            ObjectType_Int = remodeledPacket.ObjectType_Int;
            // The flags, timestamps and server version are copied from the original update. Values
            // kept on the remodeled packet are not used for them.
            Linked = originalUpdate.Linked;
            Processed = originalUpdate.Processed;
            LastUpdated = originalUpdate.LastUpdated;
            ObjectCreated = originalUpdate.ObjectCreated;
            ServerVersion = originalUpdate.ServerVersion;

            // The result always holds exactly one packet. It merges the record, property and
            // values of the remodeled packet with the packet id, reference flag and version of
            // notificationUpdatePacket.
            NotificationUpdatePacket packet = new NotificationUpdatePacket
            {
                OID_Long = notificationUpdatePacket.OID_Long,
                RecordId_Long = remodeledPacket.RecordId_Long,
                IsReferenceToServer = notificationUpdatePacket.IsReferenceToServer,
                PropertyId_Int = remodeledPacket.PropertyId_Int,
                NewValue = remodeledPacket.NewValue,
                OldValue = remodeledPacket.OldValue,
                Version = notificationUpdatePacket.Version
            };
            Packets.Add(packet);
        }
        #endregion public constructor

        /// <summary>
        /// Not a data member, so it is never sent. It is also left out of equality and the hash
        /// code.
        /// </summary>
        public bool Processed = false;
	    #region equality + hashcode + to string

	    /// <summary>
	    /// The equals implementation
	    /// </summary>
	    /// <param name="obj">The other object</param>
	    /// <returns>True, if it is equal</returns>
	    public override bool Equals(object obj)
	    {
	        if (ReferenceEquals(null, obj))
	            return false;
	        if (ReferenceEquals(this, obj))
	            return true;
	        // Requires the exact same runtime type, so a derived instance never equals a base
	        // instance.
	        if (obj.GetType() != GetType())
	            return false;
		
	        return Equals((NotificationUpdate) obj);
	    }

	    /// <summary>
	    /// Provides the equality check
	    /// </summary>
		/// <param name="other">The other notificationupdate instance</param>
        /// <returns>True, if they are equal</returns>
	    public bool Equals(NotificationUpdate other)
	    {
	        if (ReferenceEquals(null, other))
	            return false;
	        if (ReferenceEquals(this, other))
	            return true;

	        // Equality compares only type, server id, OID, Linked and the packet count. Packet
	        // contents, versions and timestamps are ignored, so two updates with different values
	        // but the same count compare equal.
	        bool hasEqualProperties = ObjectType_Int == other.ObjectType_Int;
	        hasEqualProperties &= ServerId_Long == other.ServerId_Long;
	        hasEqualProperties &= OID_Long == other.OID_Long;
            hasEqualProperties &= Linked.Equals(other.Linked);
			// This instance's Packets must be non-null here.
			if (other.Packets != null)
			{
                hasEqualProperties &= (Packets.Count == other.Packets.Count);
                return hasEqualProperties;
			}
		    return Packets.Count == 0;
	    }

	    /// <summary>
	    /// Provides hashcode generation 
	    /// </summary>
	    /// <returns>The hashcode</returns>
	    public override int GetHashCode()
	    {
			unchecked
			{
	            // Uses the same fields as Equals, so equal instances hash alike. For
	            // ObjectType_Int 2 with every other field 0 or false, the steps give 794 and
	            // 315218, then 125141546. The next multiply wraps to -1858413790 under unchecked.
	            var hashCode = ObjectType_Int;
	            // All fields are mutable. Changing one after the instance is placed in a hash set
	            // or used as a dictionary key makes it unfindable.
	            hashCode = (hashCode*397) ^ ServerId_Long.GetHashCode();
                hashCode = (hashCode*397) ^ Packets.Count;
	            hashCode = (hashCode*397) ^ OID_Long.GetHashCode();
                hashCode = (hashCode*397) ^ Linked.GetHashCode();
                return hashCode;
			}
	    }
	    /// <summary>
		/// Provides the = operator
		/// </summary>
		/// <param name="left">The first notificationupdate instance</param>
		/// <param name="right">The second notificationupdate instance</param>
        /// <returns>True, if both are equal</returns>
	    public static bool operator ==(NotificationUpdate left, NotificationUpdate right)
	    {
	        // Goes through static object.Equals, which returns true for two nulls and false for
	        // one, then calls the override. Writing left == right here would recurse.
	        return Equals(left, right);
	    }

	    /// <summary>
		/// Provides the != operator
		/// </summary>
		/// <param name="left">The first notificationupdate instance</param>
		/// <param name="right">The second notificationupdate instance</param>
		/// <returns>True, if both are not equal</returns>
	    public static bool operator !=(NotificationUpdate left, NotificationUpdate right)
	    {
	        return !Equals(left, right);
	    }

	    /// <summary>
		/// Outputs the data of this class to a string
		/// </summary>
		/// <returns>the data of this class to a string</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
            // The empty catch keeps logging from throwing. The text may end early, for example if
            // Packets is null.
            try
            {
                // Prints ObjectType_Int rather than the obsolete property. An undefined value
                // shows as a number.
                sb.AppendFormatSafe("ObjectType: '{0}',", (ObjectType)ObjectType_Int);
                sb.AppendFormatSafe(" ServerId_Long: '{0}',", ServerId_Long);
                sb.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                sb.AppendFormatSafe(" Linked: '{0}',", Linked);
                sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
                sb.AppendFormatSafe(" Packets: '{0}'", Packets.Log());
            }
            catch
            {
            }
			return sb.ToString();
		}
	    #endregion equality + hashcode + to string
		#endregion public
	}
}
