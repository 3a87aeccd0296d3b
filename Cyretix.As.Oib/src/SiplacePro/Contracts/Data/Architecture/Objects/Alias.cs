using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using DataTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{

	/// <summary>
	/// A helper class that represents an alias for an Identity object
    /// <para>
    /// An alias is a name set that uniquely identifies a business object or metamodels class item.
    /// </para>
    /// <para>
    /// It can be used to get further information about the referred object (or metamodel item) or to retrieve or update data (using the ADS)
    /// </para>
    /// </summary>
	[DataContract(Name = "Alias", Namespace = ContractsConstants.SiplaceContractsDataArchitectureObjectsNamespace)]
	public class Alias
	{
        #region Public Properties
        /// <summary>
        /// The object type of the aliased object
        /// </summary>
        [DataMember]
        [Obsolete]
        public DataTypes.ObjectType ObjectType { get; set; }
        
        /// <summary>
        /// The server type that contains the aliased object.
        /// </summary>
        [DataMember]
        [Obsolete]
        public ObjectServerType ObjectServerType { get; set; }

        /// <summary>
        /// Gets or sets The name of the object type that has to be used to get the actual object.
        /// </summary>
        /// <value>
        /// For business objects, the object type name equals the business object type name. For metamodel items the MetaType name 
        /// or the enum type name is used.
        /// </value>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// @Obsolete Please use the new OID_Long property instead.
        /// Gets or sets the OID of the aliased object.
        /// </summary>
        /// <value>
        /// For metamodel items, it is the numeric id of the enum value or meta entity. Currently negative to free positive values for custom numeric ids.
        /// Equal to zero if it is no metamodel item.
        /// </value>
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the aliased object is a resource object.
        /// </summary>
        [DataMember]
        public bool IsResourceObject { get; set; }

        /// <summary>
        /// Gets or sets the index of the alias.
        /// </summary>
        /// <value>
        /// In general it is -1. Only for metamodel items it is in the valid index range of the meta item.
        /// </value>
        [DataMember]
        public int Index { get; set; }

        /// <summary>
        /// The full path including folders and object names of the aliased object. 
        /// </summary>
        [DataMember]
        public string FullPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the aliased object is detached from its source object.
        /// </summary>
        /// <value>
        /// If true, the source object and the aliased object belong to different Assembly Information System.
        /// </value>
        [DataMember]
        public bool IsDetached { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the indirectly modified state of the aliased object is changed.
        /// </summary>
        /// <value>
        /// Is true if the object depends on an object that has to be saved before
        /// the referring object can be saved.
        /// </value>
        [DataMember]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the type name of the aliased object.
        /// </summary>
        [DataMember]
        public string ObjectTypeName { get; set; }

        /// <summary>
        /// @Obsolete Please use the new FolderId_Long property instead.
        /// Gets or sets the folder id of the folder device object that contains the aliased object.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new FolderId_Long property instead.")]
        public int FolderId { get; set; }

        /// <summary>
        ///  @Obsolete Please use the new Identity_Long property instead.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new Identity_Long property instead.")]
        public int Identity { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the alias object property 'ObjectType'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int ObjectType_Int { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the alias object property 'ObjectServerType'.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueEnum)]
        public int ObjectServerType_Int { get; set; }

        /// <summary>
        /// Gets or sets the OID of the Identity of the aliased object.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueLong)]
        public long OID_Long { get; set; }

        /// <summary>
        /// Gets or sets the folder id of the folder device object that contains the aliased object.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueLong)]
        public long FolderId_Long { get; set; }

        /// <summary>
        /// Gets or sets identity_Long object.
        /// </summary>
        [DataMember(Order = (int)PropertyOrder.NumericValueLong)]
        public long Identity_Long { get; set; }
        
        /// <summary>
        /// Returns OID_Long if it is greater than 0 otherwise OID. Use this property to have a unified and upward compatable access to the OID of 
        /// the Identity for metamodels at clients communicatiing with different SiplacePro versions.
        /// </summary>
        public long EffectiveOID
        {
            // A nonzero OID_Long wins, so a peer that fills only the legacy int OID still yields a
            // usable id. Example: OID_Long 0 and OID -5 give -5; OID_Long 7 gives 7 whatever OID
            // holds.
            get 
            {
                // The test is != 0, not > 0, so a negative OID_Long, as used for metamodel ids, is
                // still taken over OID.
                if (this.OID_Long != 0) return this.OID_Long;
                else return this.OID;
            }
        }
        #endregion Public Properties

        #region Public methods
        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Fields are appended one by one so that a failure partway still leaves the earlier
            // fields in the returned text.
            StringBuilder logMsg = new StringBuilder();
            try
            {
                logMsg.AppendFormatSafe("ObjectTypeName: {0}, ", this.ObjectTypeName);
                logMsg.AppendFormatSafe("FullPath: {0}, ", this.FullPath);
                // Logs whichever OID EffectiveOID would return, so the log matches the id callers
                // actually use.
                if (this.OID_Long != 0)
                {
                    logMsg.AppendFormatSafe("OID_Long: {0}, ", this.OID_Long);
                }
                else
                {
                    logMsg.AppendFormatSafe("OID: {0}, ", this.OID);
                }
                logMsg.AppendFormatSafe("Index: {0}, ", this.Index);
                logMsg.AppendFormatSafe("Name: {0}, ", this.Name);
                logMsg.AppendFormatSafe("IsResourceObject: {0}, ", this.IsResourceObject);
                logMsg.AppendFormatSafe("IsDetached: {0}, ", this.IsDetached);
                logMsg.AppendFormatSafe("IsReadOnly: {0}, ", this.IsReadOnly);
                // Same rule as the OID: a zero FolderId_Long means only the legacy int value was
                // sent.
                if (this.FolderId_Long != 0)
                {
                    logMsg.AppendFormatSafe("FolderId_Long: {0}, ", this.FolderId_Long);
                }
                else
                {
                    logMsg.AppendFormatSafe("FolderId: {0}, ", this.FolderId);
                }
                // A zero Identity_Long falls back to the int Identity, mirroring the OID and
                // folder id rule.
                if (this.Identity_Long != 0)
                {
                    logMsg.AppendFormatSafe("Identity_Long: {0}, ", this.Identity_Long);
                }
                else
                {
                    logMsg.AppendFormatSafe("Identity: {0}, ", Identity);
                }
                // Casting to the enum prints the member name when one matches; an undefined number
                // prints as the number itself.
                logMsg.AppendFormatSafe("ObjectType_Int: {0}, ", (DataTypes.ObjectType)this.ObjectType_Int);
                logMsg.AppendFormatSafe("ObjectServerType_Int: {0}, ", (DataTypes.ObjectServerType)this.ObjectServerType_Int);
            }
            catch
            {
            }

            // Always returns a string, possibly partial, since the catch swallows every exception.
            return logMsg.ToString();
        }
        #endregion Public methods
    }
}
