using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;
using DataTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using ArchitectureTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// 	An Identity client data class.
    /// </summary>
    [DataContract(Name = "Identity", Namespace = ContractsConstants.SiplaceContractsDataArchitectureObjectsNamespace)]
    public class Identity : IEquatable<Identity>
    {
        #region Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether this instance is detached meaning the object is changed after its server export.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is detached; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsDetached { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the full path of this instance.
        /// </summary>
        /// <value>
        /// The full path.
        /// </value>
        [DataMember]
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is folder.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is folder; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsObjectFolder { get; set; }

        /// <summary>
        /// Gets or sets the object type full path, e.g. Universal\Object\Setting or SiplacePro\Object\SetupJob..
        /// </summary>
        /// <value>
        /// The object type full path.
        /// </value>
        [DataMember]
        public string FullTypePath { get; set; }

        /// <summary>
        /// The name of the object type to get it via the ADS object operations.
        /// </summary>
        /// <value>The name of the object type.</value>
        [DataMember]
        public string ObjectTypeName { get; set; }

        /// <summary>
        /// Gets or sets the type of the server.
        /// </summary>
        /// <value>
        /// The type of the server.
        /// </value>
        [DataMember]
        [Obsolete]
        public ObjectServerType ObjectServerType { get; set; }

        /// <summary>
        /// Gets or sets the type of the object.
        /// </summary>
        /// <value>
        /// The type of the object.
        /// </value>
        [DataMember]
        [Obsolete]
        public DataTypes.ObjectType ObjectType { get; set; }

        /// <summary>
        /// Gets or sets the type of the folder.
        /// </summary>
        /// <value>
        /// The type of the folder.
        /// </value>
        [DataMember]
        [Obsolete]
        public DataTypes.FolderType FolderType { get; set; }

        /// <summary>
        /// Gets or sets the user text.
        /// </summary>
        /// <value>
        /// The user text.
        /// </value>
        [DataMember]
        public string UserText { get; set; }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>
        /// The revision.
        /// </value>
        [DataMember]
        public string Revision { get; set; }

        /// <summary>
        /// Gets or sets the revision state.
        /// </summary>
        /// <value>
        /// The revision state.
        /// </value>
        [DataMember]
        [Obsolete]
        public RevisionState RevisionState { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the alias count.
        /// </summary>
        /// <value>
        /// The alias count.
        /// </value>
        [DataMember]
        public int AliasCount { get; set; }

        /// <summary>
        /// Gets or sets a list of alias that refer to the object.
        /// </summary>
        /// <value>The alias list for this object.</value>
        [DataMember]
        public List<Alias> AliasList { get; set; } = new List<Alias>();

        /// <summary>
        /// Gets or sets the display name count.
        /// </summary>
        /// <value>
        /// The display name count.
        /// </value>
        [DataMember]
        public int DisplayNameCount { get; set; }

        /// <summary>
        /// Gets or sets the index of the default display name.
        /// </summary>
        /// <value>
        /// The index of the default display name.
        /// </value>
        [DataMember]
        public int DefaultDisplayNameIndex { get; set; }

        /// <summary>
        /// @Obsolete Please use the new OID_Long property instead. 
        /// Gets or sets the OID.
        /// </summary>
        /// <value>
        /// The OID.
        /// </value>
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID { get; set; }

        /// <summary>
        /// @Obsolete Please use the new FolderId_Long property instead.
        /// Gets or sets the folder id.
        /// </summary>
        /// <value>
        /// The folder id.
        /// </value>
        [DataMember]
        [Obsolete("Please use the new FolderId_Long property instead.")]
        public int FolderId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is resource object.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is resource object; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsResourceObject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is system object.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is system object; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public bool IsSystemObject { get; set; }

        /// <summary>
        /// Convenience property that references the primary (Default) Alias setting for this identity
        /// </summary>
        /// <value>
        /// The default alias.
        /// </value>
        [DataMember(Order = (int)PropertyOrder.SubstructureProperty)]
        public Alias DefaultAlias { get; set; }

        /// <summary>
        /// Gets or sets the object last update time as UTC
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.PrimitiveValue)]
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// Gets or sets the object create time as UTC
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.PrimitiveValue)]
        public DateTime ObjectCreated { get; set; }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.PrimitiveValue)]
        public double Version { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the Identity object property 'ObjectType'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int ObjectType_Int { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the Identity object property 'ObjectServerType'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int ObjectServerType_Int { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the Identity object property 'FolderType'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int FolderType_Int { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the Identity object property 'RevisionState'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int RevisionState_Int { get; set; }

        /// <summary>
        /// Gets or sets the OID.
        /// </summary>
        /// <value>
        /// The OID.
        /// </value>
        [DataMember(Order = (int)PropertyOrder.NumericValueLong)]
        public long OID_Long { get; set; }

        /// <summary>
        /// Gets or sets the folder id.
        /// </summary>
        /// <value>
        /// The folder id.
        /// </value>
        [DataMember(Order = (int)PropertyOrder.NumericValueLong)]
        public long FolderId_Long { get; set; }

        /// <summary>
        /// Returns OID_Long if it is greater than 0 otherwise OID. Use this property to have a unified and upward compatable access to the OID of 
        /// the Identity for metamodels at clients communicatiing with different SiplacePro versions.
        /// </summary>
        public long EffectiveOID
        {
            // Prefers a nonzero OID_Long and falls back to the legacy int OID. Example: OID_Long 0
            // and OID 42 give 42, while OID_Long -3 gives -3.
            get
            {
                // Uses != 0, so negative long ids also win over the int value.
                if (this.OID_Long != 0) return this.OID_Long;
                else return this.OID;
            }
        }
        #endregion Properties

        #region Method implementation

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Each field is appended separately so that a failing field still leaves the earlier
            // ones in the returned text.
            StringBuilder logMsg = new StringBuilder();
            try
            {
                logMsg.AppendFormatSafe("FullTypePath: {0}, ", this.FullTypePath);
                // Logs the same OID that EffectiveOID and Equals choose, so a zero long id shows
                // the legacy int value.
                if (this.OID_Long != 0)
                {
                    logMsg.AppendFormatSafe("OID_Long: {0}, ", this.OID_Long);
                }
                else
                {
                    logMsg.AppendFormatSafe("OID: {0}, ", this.OID);
                }
                logMsg.AppendFormatSafe("UserText: {0}, ", this.UserText);
                logMsg.AppendFormatSafe("Revision: {0}, ", this.Revision);
                logMsg.AppendFormatSafe("RevisionState_Int: {0}, ", this.RevisionState_Int);
                // A zero FolderId_Long means only the int folder id was filled, so that value is
                // logged instead.
                if (this.FolderId_Long != 0)
                {
                    logMsg.AppendFormatSafe("FolderId_Long: {0}, ", this.FolderId_Long);
                }
                else
                {
                    logMsg.AppendFormatSafe("FolderId: {0}, ", this.FolderId);
                }
                logMsg.AppendFormatSafe("LastUpdated: {0}, ", this.LastUpdated);
                logMsg.AppendFormatSafe("ObjectCreated: {0}, ", this.ObjectCreated);
                logMsg.AppendFormatSafe("Version: {0}, ", this.Version);
                logMsg.AppendFormatSafe("LastUpdated: {0}, ", this.LastUpdated);
                logMsg.AppendFormatSafe("LastUpdated: {0}, ", this.LastUpdated);
                logMsg.AppendFormatSafe("DefaultDisplayNameIndex: {0}, ", this.DefaultDisplayNameIndex);
                // If AliasList was set to null, this call may throw; the catch then drops this and
                // all later fields from the text.
                logMsg.AppendFormatSafe("AliasList: {0}, ", this.AliasList.Log());
                // A null DefaultAlias is formatted as empty text, not as an error.
                logMsg.AppendFormatSafe("DefaultAlias: {0}, ", this.DefaultAlias);
                logMsg.AppendFormatSafe("IsResourceObject: {0}, ", this.IsResourceObject);
                logMsg.AppendFormatSafe("IsSystemObject: {0}, ", this.IsSystemObject);

                // The enum casts print member names where defined, and raw numbers for values this
                // client does not know.
                logMsg.AppendFormatSafe("ObjectType_Int: {0}, ", (DataTypes.ObjectType)this.ObjectType_Int);
                logMsg.AppendFormatSafe("ObjectServerType_Int: {0}, ", (ObjectServerType)this.ObjectServerType_Int);
                logMsg.AppendFormatSafe("FolderType_Int: {0}, ", (DataTypes.FolderType)this.FolderType_Int);
            }
            catch
            {
            }

            // Never throws; the result may be partial if any field failed above.
            return logMsg.ToString();
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        public bool Equals(Identity other)
        {
            // A null other is never equal, so callers need no null check of their own.
            if (other == null)
            {
                return false;
            }

            // The choice depends only on this instance: if its OID_Long is nonzero, the long ids
            // are compared, otherwise the int ids. So a.Equals(b) and b.Equals(a) can differ when
            // only one side has OID_Long set.
            if (OID_Long != 0)
            {
                // object.Equals boxes both longs and compares their values, so equal numbers
                // match.
                return object.Equals(this.OID_Long, other.OID_Long);
            }
            else
            {
                // With a zero long id, two identities that carry the same legacy int OID are
                // equal, even if other's OID_Long differs.
                return object.Equals(this.OID, other.OID);
            }
        }

        #endregion
    }
}
