/*
 * A serializable object descriptor carrying an OID, type information, flags, and references to a
 * parent and a server parent of the same type, so descriptors can nest. It does not derive from
 * ObjectBase and overrides no equality, so two instances compare by reference even when their OIDs
 * match.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces
{
    [DataContract (Name = "IObject", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Interfaces/")]
    public class IObject
    {
        [DataMemberAttribute()]
        public int OID { get; set; }

        [DataMemberAttribute()]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMemberAttribute()]
        public string ObjectTypeName { get; set; }

        [DataMemberAttribute()]
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// Each non-null parent is serialized as a nested IObject, so the length of the parent
        /// chain sets the message depth.
        /// </summary>
        [DataMemberAttribute()]
        public IObject Parent { get; set; }

        [DataMemberAttribute()]
        public IObject ServerParent { get; set; }

        [DataMemberAttribute()]
        public bool IsResourceObject { get; set; }

        [DataMemberAttribute()]
        public bool IsDetached { get; set; }

        [DataMemberAttribute(Order = 16)]
        public int ObjectType_Int { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Parent, ServerParent, ObjectType and ObjectType_Int are left out, so printing never
            // walks the parent chain. An append failure yields the partial text.
            try
            {
                sb.AppendFormatSafe("OID: {0}, ", OID);
                sb.AppendFormatSafe("ObjectTypeName: {0}, ", ObjectTypeName);
                sb.AppendFormatSafe("IsReadOnly: {0}, ", IsReadOnly);
                sb.AppendFormatSafe("IsResourceObject: {0}, ", IsResourceObject);
                sb.AppendFormatSafe("IsDetached: {0}, ", IsDetached);
            }
            catch
            {
                // ignored
            }
            return sb.ToString();
        }
    }
}
