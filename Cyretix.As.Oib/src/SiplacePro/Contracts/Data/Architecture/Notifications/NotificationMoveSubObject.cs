namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
	#region using
	using System;
	using System.Text;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	#endregion using
	/// <summary>
	/// Defines a notification move SubObject
	/// </summary>
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
	public class NotificationMoveSubObject
	{
		#region public

		#region public properties
        /// <summary>
		/// Holds the id of the created objects
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID
		{
            // Derived from OID_Long. Only the low 32 bits survive, e.g. 4294967297 reads as 1.
            get { return (int) OID_Long; }
            // Needed so the serializer accepts the member. The received value is discarded, so
            // only OID_Long carries the id.
            set { }
		}
		
		/// <summary>
		/// Holds the key of the object that should be move to
		/// </summary>
		[DataMember]
		public int KeyTo { get; set; }
		
		/// <summary>
		/// Holds the type of the created objects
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
            // Derived from ServerId_Long with the same truncation.
            get { return (int)ServerId_Long; }
		    // The incoming value is dropped. Set ServerId_Long instead.
		    set {}
		}
        
		/// <summary>
		/// Holds the association id to identify the parent association
		/// </summary>
		[DataMember(Order = 1)]
		[Obsolete]
		public AssociationId AID { get; set; }

        /// <summary>
        /// Holds the list of RemodeledNotificationMoveSubObject instances. Data will be injected if Remodeled = true.
        /// </summary>
        [DataMember(Order = 15)]
        public List<RemodeledNotificationMoveSubObject> RemodeledNotificationMoveSubObjects { get; set; }

        /// <summary>
        /// Holds the ObjectType value.
        /// This is needed, because in remodeled scenario the objecttype must be serialized without opening the other objects.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        /// <summary>
        /// Holds the AID value.
        /// This is needed, because in remodeled scenario the objecttype must be serialized without opening the other objects.
        /// </summary>
        [DataMember(Order = 16)]
        public int AID_Int { get; set; }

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
        /// Holds the id of the created objects
        /// </summary>
        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        /// <summary>
        /// Defines the server ID
        /// </summary>
        [DataMember(Order = 26)]
        public long ServerId_Long { get; set; }

        #endregion public properties

        #region public fields
        /// <summary>
        /// Holds the version
        /// </summary>
        [DataMember(Order = 15)]
        public int Version;
        #endregion public fields

        #region public constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public NotificationMoveSubObject()
        {
            // Constructors do not run during data contract deserialization. This list is null
            // after reading a message that lacks the member.
            RemodeledNotificationMoveSubObjects = new List<RemodeledNotificationMoveSubObject>();
        }

        #endregion

        #region public methods

        /// <summary>
		/// Outputs the data of this class to a string
		/// </summary>
		/// <returns>the data of this class to a string</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
            // An exception while formatting is swallowed, so the caller gets whatever text was
            // built before it. Logging never fails the caller.
            try
            {
                // The int members are printed, not the obsolete enum properties. An undefined
                // value prints as a plain number.
                sb.AppendFormatSafe("ObjectType: '{0}',", (ObjectType)ObjectType_Int);
                sb.AppendFormatSafe(" ServerId_Long: '{0}',", ServerId_Long);
                sb.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                // KeyTo has no 64-bit counterpart and is printed as stored.
                sb.AppendFormatSafe(" KeyTo: '{0}',", KeyTo);
                sb.AppendFormatSafe(" AID: '{0}',", (AssociationId)AID_Int);
                sb.AppendFormatSafe(" Version: '{0}',", Version);
                sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
                sb.AppendFormatSafe(" RemodeledNotificationMoveSubObjects: '{0}',", RemodeledNotificationMoveSubObjects.Log());
            }
            catch
            {
            }
			return sb.ToString();
		}
		#endregion public methods
		
		#endregion public
	}
}
