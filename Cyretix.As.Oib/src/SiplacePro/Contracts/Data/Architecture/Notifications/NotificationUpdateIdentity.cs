namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
	#region using
	using System;
	using System.Text;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataLayer;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	#endregion using
	/// <summary>
	/// Defines a notification update identity
	/// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUpdateIdentity
	{
		#region public
		
		#region public properties
		/// <summary>
		/// Holds the id of the updating object
		/// </summary>
		[DataMember]
		[Obsolete("Please use the new OID_Long property instead.")]
		public int OID;
		/// <summary>
		/// Can be set additionally to the OID value (Database entries can be updated this way)
		/// </summary>
		[DataMember]
		public string UserText;
		/// <summary>
		/// Holds the alias id of the updated object
		/// </summary>
		[DataMember]
        [Obsolete("Please use the new AliasID_Long property instead.")]
		public int AliasID;
		/// <summary>
		/// Holds the alias name
		/// </summary>
		[DataMember]
		public string AliasName;
		/// <summary>
		/// Holds the folder ID of containing folder
		/// </summary>
		[DataMember]
        [Obsolete("Please use the new FolderID_Long property instead.")]
		public int FolderID;
		/// <summary>
		/// Holds the revision of the updated object
		/// </summary>
		[DataMember]
		public string Revision;
		/// <summary>
		/// Holds the the XML overwrite flag
		/// </summary>
		[DataMember]
		public bool IsXmlOverwrite;
		/// <summary>
		/// Holds the the Default flag
		/// </summary>
		[DataMember]
		public bool IsDefault;
		/// <summary>
		/// Holds the information about the operation type
		/// </summary>
		[DataMember]
		[Obsolete]
		public OperationType OperationType { get; set; }
		/// <summary>
		/// Holds the revision state
		/// </summary>
		[DataMember]
		[Obsolete]
		public RevisionState RevisionState { get; set; }

        /// <summary>
        /// Holds the OperationTypeInt value.
        /// This is needed, because here the revisionState must be serialized without opening the other objects in remodeled scenario.
        /// </summary>
        [DataMember(Order = 16)]
	    public int OperationType_Int { get; set; }

        /// <summary>
        /// Holds the RevisionStateInt value.
        /// This is needed, because here the revisionState must be serialized without opening the other objects in remodeled scenario.
        /// </summary>
        [DataMember(Order = 16)]
        public int RevisionState_Int { get; set; }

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
        /// Holds the id of the updating object
        /// </summary>
        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        /// <summary>
        /// Holds the folder ID of containing folder
        /// </summary>
        [DataMember(Order = 26)]
        public long FolderID_Long { get; set; }

        /// <summary>
        /// Holds the alias id of the updated object
        /// </summary>
        [DataMember(Order = 26)]
        public long AliasID_Long { get; set; }

        #endregion public properties
        #region public methods
		
		/// <summary>
		/// Outputs the data of this class to a string
		/// </summary>
		/// <returns>the data of this class to a string</returns>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
            // Any exception is swallowed, so this always returns the text built so far.
            try
            {
                // OperationType_Int is cast for its name. An undefined value prints as a number.
                sb.AppendFormatSafe("OperationType: {0}, ", (OperationType)OperationType_Int);
                // The legacy OID is a plain field, not derived from OID_Long. When it is 0, the
                // 64-bit ids are printed. Otherwise the legacy OID, AliasID and FolderID are
                // printed and the _Long values are left out, even if they differ.
                if (OID == 0)
                {
                    sb.AppendFormatSafe("OID_Long: {0}, ", OID_Long);
                    sb.AppendFormatSafe("AliasID_Long: {0}, ", AliasID_Long);
                    sb.AppendFormatSafe("FolderID_Long: {0}, ", FolderID_Long);
                }
                else
                {
                    sb.AppendFormatSafe(" OID: '{0}',", OID);
                    sb.AppendFormatSafe(" AliasID: '{0}',", AliasID);
                    sb.AppendFormatSafe(" FolderID: '{0}',", FolderID);
                }
                // A null string prints as empty text under standard composite formatting.
                sb.AppendFormatSafe("UserText: {0}, ", UserText);
                sb.AppendFormatSafe("AliasName: {0}, ", AliasName);
                sb.AppendFormatSafe("Revision: {0}, ", Revision);
                // Printed as the raw int, unlike OperationType. A revision state shows as a
                // number, not a name.
                sb.AppendFormatSafe("RevisionState: {0}, ", RevisionState_Int);
                sb.AppendFormatSafe("IsXmlOverwrite: {0}, ", IsXmlOverwrite);
                sb.AppendFormatSafe("IsDefault: {0}, ", IsDefault);
                sb.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                sb.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                sb.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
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
