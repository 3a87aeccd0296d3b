/*
 * Serializable notification item for an object identified by long object and parent ids, with type
 * and association numbers, a parent type, a server version and two timestamps. Its legacy int id
 * properties read from the long members, and ToString always prints the long ids.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    #region Sub Classes

    /// <summary>
    /// The known-type entries register int, string and double with the serializer for this
    /// contract.
    /// </summary>
    [DataContract(Name = "RemodeledNotificationDeleteSubObject",
        Namespace = "http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
    [KnownType(typeof(int))]
    [KnownType(typeof(string))]
    [KnownType(typeof(double))]
    public class RemodeledNotificationDeleteSubObject
    {
        [DataMember(Order = 15)]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            // Casts OID_Long down to int; outside the int range the value wraps in the default
            // unchecked context, so 2147483648 reads as -2147483648. Writes are discarded, so this
            // member cannot set the object id.
            get => (int)OID_Long;
            set { }
        }

        [DataMember(Order = 15)]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMember(Order = 15)]
        [Obsolete]
        public AssociationId AID { get; set; }

        /// <summary>
        /// Actual type is <see cref="ObjectType"/>.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { set; get; }

        /// <summary>
        /// Actual type is <see cref="AssociationId"/>.
        /// </summary>
        [DataMember(Order = 16)]
        public int AID_Int { set; get; }

        [DataMember(Order = 17)]
        [Obsolete("Please use the new ParentId_Long property instead.")]
        public int ParentId
        {
            // Mirrors ParentId_Long in the same way that OID mirrors OID_Long.
            get => (int)ParentId_Long;
            set { }
        }

        /// <summary>
        /// Holds the parent's ObjectType number. It shares Order 17 with ParentId, and members with
        /// equal Order are written alphabetically.
        /// </summary>
        [DataMember(Order = 17)]
        public int ParentObjectType { get; set; }


        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }



        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        [DataMember(Order = 26)]
        public long ParentId_Long { get; set; }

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
                builder.AppendFormatSafe("ObjectType: '{0}',", (ObjectType)ObjectType_Int);
                // Unlike the create, move and swap items, there is no fallback to the int ids
                // here: a zero OID_Long prints as '0'.
                builder.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                // Casting back to the enum prints a name for defined values and the raw number
                // otherwise.
                builder.AppendFormatSafe(" AID: '{0}',", (AssociationId)AID_Int);
                builder.AppendFormatSafe(" ParentId_Long: '{0}',", ParentId_Long);
                builder.AppendFormatSafe(" ParentObjectType: '{0}',", (ObjectType)ParentObjectType);
                builder.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                builder.AppendFormatSafe(" LastUpdated: '{0}',",
                    LastUpdated);
                builder.AppendFormatSafe(" ObjectCreated: '{0}',",
                    ObjectCreated);
            }
            catch
            {
            }
            return builder.ToString();
        }

        #endregion ToString
    }
    #endregion Sub Classes
}
