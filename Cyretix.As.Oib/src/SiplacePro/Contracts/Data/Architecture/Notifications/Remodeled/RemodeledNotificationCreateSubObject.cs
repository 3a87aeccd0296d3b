/*
 * Serializable notification item that carries long ids for an object, its symbolic id and its
 * parent, plus type and association numbers, a parent type, a server version and two timestamps.
 * Its legacy int id properties are computed from the long ones and ignore writes. ToString labels
 * the ids as long ids unless OID_Long is zero.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    #region Sub Classes

    [DataContract(Name = "RemodeledNotificationCreateSubObject",
        Namespace = "http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
    public class RemodeledNotificationCreateSubObject
    {
        public RemodeledNotificationCreateSubObject()
        {
            // The serializer does not run this constructor when it reads a message, so a missing
            // NotificationUpdate member also leaves the property null.
            NotificationUpdate = null;
        }

        [DataMember(Order = 15)]
        [Obsolete("Please use the new SymbolicId_Long property instead.")]
        public int SymbolicId
        {
            // Narrows SymbolicId_Long with a cast; in the default unchecked context 4294967297
            // reads as 1 and 2147483648 reads as -2147483648. The empty setter drops incoming
            // values, so reading this legacy member from a message leaves SymbolicId_Long
            // untouched.
            get => (int)SymbolicId_Long;
            set { }
        }

        [DataMember(Order = 15)]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            // Same read-only mirror as SymbolicId, over OID_Long.
            get => (int)OID_Long;
            set { }
        }

        [DataMember(Order = 15)]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMember(Order = 15)]
        [Obsolete("Please use the new ParentId_Long property instead.")]
        public int ParentId
        {
            // Same read-only mirror as SymbolicId, over ParentId_Long.
            get => (int)ParentId_Long;
            set { }
        }


        [DataMember(Order = 15)]
        [Obsolete]
        public AssociationId AID { get; set; }

        [DataMember(Order = 15)]
        public NotificationUpdate NotificationUpdate { get; set; }

        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        [DataMember(Order = 16)]
        public int AID_Int { get; set; }

        /// <summary>
        /// Plain int that holds an ObjectType number; ToString casts it back for display.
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

        [DataMember(Order = 26)]
        public long SymbolicId_Long { get; set; }

        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            try
            {
                // Casting an int to an enum prints the member name when the number is defined and
                // the bare number otherwise.
                builder.AppendFormatSafe("ObjectType: '{0}',", (ObjectType)ObjectType_Int);
                // Chooses the id labels by whether OID_Long is non-zero; for example, OID_Long 7
                // gives " OID_Long: '7',". In the other branch the values come from the int
                // getters, which read the same long members.
                if (OID_Long != 0)
                {
                    builder.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                    builder.AppendFormatSafe(" SymbolicId_Long: '{0}',", SymbolicId_Long);
                    builder.AppendFormatSafe(" ParentId_Long: '{0}',", ParentId_Long);
                }
                else
                {
                    builder.AppendFormatSafe(" OID: '{0}',", OID);
                    builder.AppendFormatSafe(" SymbolicId: '{0}',", SymbolicId);
                    builder.AppendFormatSafe(" ParentId: '{0}',", ParentId);
                }
                builder.AppendFormatSafe(" AID: '{0}',", (AssociationId)AID_Int);
                builder.AppendFormatSafe(" ParentObjectType: '{0}',", (ObjectType)ParentObjectType);
                builder.AppendFormatSafe(" NotificationUpdate: '{0}',", NotificationUpdate);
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
    }
    #endregion
}
