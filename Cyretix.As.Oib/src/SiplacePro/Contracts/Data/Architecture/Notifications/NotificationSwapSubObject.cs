namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
	#region using
    using System;
    using System.Text;
    using System.Collections.Generic;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    using System.Linq;
    using System.Runtime.Serialization;
	#endregion using

	/// <summary>
	/// Defines a notification swap SubObject
	/// </summary>
	[DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
	public class NotificationSwapSubObject
	{
		#region public
		
		#region public properties

        #region public fields
        /// <summary>
        /// Holds the id of the created objects
        /// </summary>
        [DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID;
		/// <summary>
		/// Holds the type of the created objects
		/// </summary>
		[DataMember]
		[Obsolete]
		public ObjectType ObjectType { get; set; }
		/// <summary>
		/// Holds the id of the swapping objects
		/// </summary>
		[DataMember]
        [Obsolete("Please use the new OID2_Long property instead.")]
		public int OID2;
		/// <summary>
		/// Holds the association id to identify the parent association
		/// </summary>
		[DataMember(Order = 1)]
		[Obsolete]
		public AssociationId AID { get; set; }
		/// <summary>
		/// Defines the server ID
		/// </summary>
		[DataMember]
        [Obsolete("Please use the new ServerId_Long property instead.")]
		public int ServerId;

        /// <summary>
        /// Holds the version
        /// </summary>
        [DataMember(Order = 15)]
        public int Version;

        /// <summary>
        /// Holds the list of RemodeledNotificationSwapSubObject instances. Data will be injected if Remodeled = true.
        /// </summary>
        [DataMember(Order = 15)]
        public List<RemodeledNotificationSwapSubObject> RemodeledNotificationSwapSubObjects { get; set; }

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
        [DataMember(Order=26)]
        public long OID_Long { get; set; }

        /// <summary>
        /// Holds the id of the swapping objects
        /// </summary>
        [DataMember(Order=26)]
        public long OID2_Long { get; set; }

        /// <summary>
        /// Defines the server ID
        /// </summary>
        [DataMember(Order=26)]
        public long ServerId_Long { get; set; }
        #endregion public fields
		#endregion public properties

        #region public constructor

        /// <summary>
        /// The constructor
        /// </summary>
        public NotificationSwapSubObject()
        {
            // Not run by the data contract serializer, so a deserialized instance can hold a null
            // list.
            RemodeledNotificationSwapSubObjects = new List<RemodeledNotificationSwapSubObject>();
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
            // The empty catch keeps ToString from throwing. Output may end partway through.
            try
			{
                // An undefined ObjectType_Int prints as its number.
                sb.AppendFormatSafe("ObjectType: '{0}',", (ObjectType)ObjectType_Int);
                // Only the _Long ids are printed. The obsolete OID, OID2 and ServerId here are
                // plain fields, not derived from the _Long values. They are set separately and can
                // disagree with them.
                sb.AppendFormatSafe(" ServerId_Long: '{0}',", ServerId_Long);
                sb.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                sb.AppendFormatSafe(" OID2_Long: '{0}',", OID2_Long);
                sb.AppendFormatSafe(" AID: '{0}',", (AssociationId)AID_Int);
                sb.AppendFormatSafe(" Version: '{0}',", Version);
                sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
                sb.AppendFormatSafe(" RemodeledNotificationSwapSubObjects: '{0}',", RemodeledNotificationSwapSubObjects.Log());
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
