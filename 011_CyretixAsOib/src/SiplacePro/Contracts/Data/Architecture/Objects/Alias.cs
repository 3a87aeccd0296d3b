/*
 * Describes one alias of an object as a WCF data contract: a name, numeric OID, index, path,
 * folder id and state flags, plus the object type in two forms. The enum-typed ObjectType and
 * ObjectServerType are marked obsolete and sit beside the integer members ObjectType_Int and
 * ObjectServerType_Int, and ToString reports only the integer forms. Identity holds a list of
 * these and one default alias.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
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
    /// Peers match on the contract name and namespace fixed here, so renaming the class leaves the
    /// wire form unchanged, but editing either string stops existing messages from matching.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Alias", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Obje" +
        "cts/")]
    public class Alias
    {
        /// <summary>
        /// Obsolete but still a data member, so it is still written and read; using it from code
        /// raises a compiler warning.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectType ObjectType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ObsoleteAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.ObjectServerType ObjectServerType { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OID { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsResourceObject { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Index { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullPath { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDetached { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReadOnly { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ObjectTypeName { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FolderId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Identity { get; set; }
        
        /// <summary>
        /// DataContractSerializer writes members without an Order first, alphabetically, then
        /// ordered ones. Both integer members share Order 16, so they come last and by name:
        /// ObjectServerType_Int, then ObjectType_Int.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ObjectType_Int { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int ObjectServerType_Int { get; set; }
        /// <summary>
        /// Builds a one-line "Name: value, " listing for logs, with a trailing comma and space
        /// after the last entry. Any exception from the appends is swallowed, so the text built up
        /// to that point is returned instead of an error.
        /// </summary>
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("ObjectTypeName: {0}, ", ObjectTypeName);
                sb.AppendFormatSafe("FullPath: {0}, ", FullPath);
                sb.AppendFormatSafe("OID: {0}, ", OID);
                sb.AppendFormatSafe("Index: {0}, ", Index);
                sb.AppendFormatSafe("Name: {0}, ", Name);
                sb.AppendFormatSafe("IsResourceObject: {0}, ", IsResourceObject);
                sb.AppendFormatSafe("IsDetached: {0}, ", IsDetached);
                sb.AppendFormatSafe("IsReadOnly: {0}, ", IsReadOnly);
                sb.AppendFormatSafe("FolderId: {0}, ", FolderId);
                sb.AppendFormatSafe("Identity: {0}, ", this.Identity);
                sb.AppendFormatSafe("ObjectType_Int: {0}, ", ObjectType_Int);
                sb.AppendFormatSafe("ObjectServerType_Int: {0}, ", ObjectServerType_Int);
            }
            catch { }
            return sb.ToString();
        }
    }
}
