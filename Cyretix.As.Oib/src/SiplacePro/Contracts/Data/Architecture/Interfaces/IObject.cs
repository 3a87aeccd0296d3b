/*
 * Serializable contract that describes an object: its ids, its type as an enum, an int and a name,
 * read-only and state flags, and references to a parent and a server parent of the same class.
 * ToString prints the ids, the type name and the flags as comma-separated pairs.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces
{
    /// <summary>
    /// Contains all relevant data of a <see cref="IObject"/> instance.
    /// </summary>
    [DataContract(Name = "IObject",
        Namespace = "http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Interfaces/")]
    public class IObject
    {
        #region DataMembers

        /// <summary>
        /// This is an ordinary auto-property, not derived from OID_Long; the two are stored and
        /// serialized separately.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID { get; set; }

        [DataMember]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMember] public string ObjectTypeName { get; set; }

        [DataMember] public bool IsReadOnly { get; set; }

        /// <summary>
        /// Parent and ServerParent hold further IObject instances, so a serialized object carries
        /// its ancestors as far as those references are filled.
        /// </summary>
        [DataMember] public IObject Parent { get; set; }

        [DataMember] public IObject ServerParent { get; set; }

        [DataMember] public bool IsResourceObject { get; set; }

        [DataMember] public bool IsDetached { get; set; }

        /// <summary>
        /// Actual type is <see cref="ObjectType"/>.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { set; get; }

        /// <summary>
        /// Members with an Order are written after the unordered members above, ObjectType_Int
        /// first and then this one.
        /// </summary>
        [DataMember(Order = 26)]
        public long OID_Long { get; set; }
        #endregion // DataMembers

        #region ToString

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            try
            {

                // Parent, ServerParent and the numeric type fields are not printed, so ToString
                // never walks the parent chain.
                builder.AppendFormatSafe("OID: {0}, ", OID);
                builder.AppendFormatSafe("OID_Long: {0}, ", OID_Long);
                builder.AppendFormatSafe("ObjectTypeName: {0}, ", ObjectTypeName);
                builder.AppendFormatSafe("IsReadOnly: {0}, ", IsReadOnly);
                builder.AppendFormatSafe("IsResourceObject: {0}, ", IsResourceObject);
                builder.AppendFormatSafe("IsDetached: {0}, ", IsDetached);
            }
            catch
            {
            }
            return builder.ToString();
        }

        #endregion ToString
    }
}
