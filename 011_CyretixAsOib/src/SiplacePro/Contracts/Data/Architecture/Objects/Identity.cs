/*
 * Describes a stored object's identity as a data contract: path, type names, revision, folder,
 * flags, timestamps and version, together with its aliases as a list of Alias and one
 * DefaultAlias. Object type, server type, folder type and revision state each exist as an obsolete
 * enum member and as an integer _Int member. ToString renders the fields for logging. Equals
 * treats two identities as the same when their OID values match, whatever the other fields hold.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// Implementing IEquatable lets generic lookups that use the default comparer, such as
    /// List&lt;Identity&gt;.Contains or IndexOf, use the OID comparison in Equals.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Identity", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture" +
        "/Objects/")]
    public class Identity : System.IEquatable<Identity>
    {
        
        /// <summary>
        /// Starts as an empty list only for instances made with new. DataContractSerializer creates
        /// instances without running constructors or initializers, so a deserialized Identity gets
        /// this list from the message alone.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Alias> AliasList { get; set; } = new System.Collections.Generic.List<Alias>();
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDetached { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadOnly { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullPath { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsObjectFolder { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullTypePath { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectTypeName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType ObjectServerType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType ObjectType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.FolderType FolderType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserText { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Revision { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public RevisionState RevisionState { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        /// <summary>
        /// A separately stored number; nothing in this class derives it from AliasList.Count.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AliasCount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DisplayNameCount { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DefaultDisplayNameIndex { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FolderId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsResourceObject { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSystemObject { get; set; }
        
        /// <summary>
        /// Order 9 places DefaultAlias after all unordered members. The Order 16 integer members
        /// follow it, then the Order 19 members LastUpdated, ObjectCreated and Version, each group
        /// sorted by name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public Alias DefaultAlias { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ObjectType_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ObjectServerType_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int FolderType_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int RevisionState_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public System.DateTime LastUpdated { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public System.DateTime ObjectCreated { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public double Version { get; set; }
        /// <summary>
        /// Entries are written in the order of the appends, each ending in ", ". AliasList goes
        /// through the Log helper, while DefaultAlias is formatted as a single value. An exception
        /// at any step is caught, and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("FullTypePath: {0}, ", FullTypePath);
                sb.AppendFormatSafe("OID: {0}, ", OID);
                sb.AppendFormatSafe("UserText: {0}, ", UserText);
                sb.AppendFormatSafe("Revision: {0}, ", Revision);
                sb.AppendFormatSafe("RevisionState_Int: {0}, ", RevisionState_Int);
                sb.AppendFormatSafe("FolderId: {0}, ", FolderId);
                sb.AppendFormatSafe("LastUpdated: {0}, ", LastUpdated);
                sb.AppendFormatSafe("ObjectCreated: {0}, ", ObjectCreated);
                sb.AppendFormatSafe("Version: {0}, ", Version);
                sb.AppendFormatSafe("LastUpdated: {0}, ", LastUpdated);
                sb.AppendFormatSafe("LastUpdated: {0}, ", LastUpdated);
                sb.AppendFormatSafe("DefaultDisplayNameIndex: {0}, ", DefaultDisplayNameIndex);
                sb.AppendFormatSafe("AliasList: {0}, ", AliasList.Log());
                sb.AppendFormatSafe("DefaultAlias: {0}, ", DefaultAlias);
                sb.AppendFormatSafe("IsResourceObject: {0}, ", IsResourceObject);
                sb.AppendFormatSafe("IsSystemObject: {0}, ", IsSystemObject);
                sb.AppendFormatSafe("ObjectType_Int: {0}, ", ObjectType_Int);
                sb.AppendFormatSafe("ObjectServerType_Int: {0}, ", ObjectServerType_Int);
                sb.AppendFormatSafe("FolderType_Int: {0}, ", FolderType_Int);
            }
            catch { }
            return sb.ToString();
        }
        /// <summary>
        /// Compares only OID: object.Equals on the two boxed ints is true when the numbers match.
        /// Identities with OID 42 but different names or paths are therefore equal, and a null
        /// argument gives false.
        /// </summary>
        public bool Equals(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity other)
        {
            return other != null && object.Equals(OID, other.OID);
        }
    }
}
