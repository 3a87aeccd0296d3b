namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
	using System;
	using System.Text;
	using System.Collections.Generic;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
	using System.Linq;
	using System.Runtime.Serialization;

	/// <summary>
	/// Defines a notification create SubObject
	/// </summary>
	[DataContract(
		Name="NotificationCreateSubObject",
		Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
	public class NotificationCreateSubObject
	{
		#region public

		#region public properties

		/// <summary>
		/// Holds the symbolic id of the created objects
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new SymbolicId_Long property instead.")]
		public int SymbolicId
		{
		    // Not stored; derived from SymbolicId_Long. The cast keeps only the low 32 bits, so an
		    // id above int.MaxValue reads wrong here: 4294967297 becomes 1 and 2147483648 becomes
		    // -2147483648.
		    get { return (int)SymbolicId_Long; }
		    // The data contract serializer needs a setter on a property member. A value received
		    // for this member is dropped, so only SymbolicId_Long carries the id into this object.
		    set {}
		}

		/// <summary>
		/// Holds the id of the created objects
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID
		{
		    // Derived from OID_Long with the same 32-bit truncation as SymbolicId.
		    get { return (int)OID_Long; }
		    // The incoming value is discarded. Set OID_Long instead.
		    set {}
		}

		/// <summary>
		/// Holds the type of the created objects
		/// </summary>
		[DataMember]
		[Obsolete]
		public ObjectType ObjectType { get; set; }
		
		/// <summary>
		/// The ParentId used to add this create
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new ParentId_Long property instead.")]
		public int ParentId
		{
		    // Derived from ParentId_Long. Ids above int.MaxValue wrap when read through this
		    // member.
		    get { return (int)ParentId_Long; }
		    // The incoming value is discarded. Only ParentId_Long is kept.
		    set {}
		}
		
		/// <summary>
		/// Holds the association id to identify the parent association
		/// </summary>
		[DataMember]
		[Obsolete]
		public AssociationId AID { get; set; }

		/// <summary>
		/// Defines the server ID
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new ServerId_Long property instead.")]
		public int ServerId
		{
		    // Derived from ServerId_Long with the same truncation.
		    get { return (int)ServerId_Long; }
		    set {}
		}

		/// <summary>
		/// Holds the updates for this create
		/// </summary>
		[DataMember]
		public NotificationUpdate NotificationUpdate { get; set; }

		/// <summary>
		/// Holds the list of remodeledNotificationCreateSubObject instances. Data will be injected if Remodeled = true.
		/// </summary>
		[DataMember(Order = 15)]
		public List<RemodeledNotificationCreateSubObject> RemodeledNotificationCreateSubObjects { get; set; }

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
        /// Gets or sets if this create object has a remodeled version of the notification updates set in it
        /// </summary>
        [DataMember(Order = 17)]
        public bool Remodeled { get; set; }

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
        /// Holds the symbolic id of the created objects
        /// </summary>
        [DataMember(Order = 26)]
        public long SymbolicId_Long { get; set; }

        /// <summary>
        /// Holds the id of the created objects
        /// </summary>
        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        /// <summary>
        /// The ParentId used to add this create
        /// </summary>
        [DataMember(Order = 26)]
        public long ParentId_Long { get; set; }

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
        public NotificationCreateSubObject()
        {
            // The data contract serializer does not run constructors. A deserialized instance
            // therefore has a null list when the message lacks this member.
            RemodeledNotificationCreateSubObjects = new List<RemodeledNotificationCreateSubObject>();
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
            // Any exception while building the text is swallowed by the empty catch, so logging
            // never throws. The result may stop partway instead.
            try
            {
                // The raw int is cast here because the obsolete ObjectType property is not kept in
                // step with ObjectType_Int. A value with no enum name prints as its number.
                sb.AppendFormatSafe("ObjectType: '{0}',", (ObjectType) ObjectType_Int);
                sb.AppendFormatSafe(" ServerId_Long: '{0}',", ServerId_Long);
                sb.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                sb.AppendFormatSafe(" SymbolicId_Long: '{0}',", SymbolicId_Long);
                // AID_Int, not the obsolete AID, is the value shown.
                sb.AppendFormatSafe(" AID: '{0}',", (AssociationId) AID_Int);
                sb.AppendFormatSafe(" ParentId_Long: '{0}',", ParentId_Long);
                sb.AppendFormatSafe(" NotificationUpdate: '{0}',", NotificationUpdate);
                sb.AppendFormatSafe(" Version: '{0}',", Version);
                sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
                sb.AppendFormatSafe(" Remodeled: '{0}',", Remodeled);
                sb.AppendFormatSafe(" RemodeledNotificationCreateSubObjects: '{0}',", RemodeledNotificationCreateSubObjects.Log());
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
