/*
 * Serializable notification item that names an object by id together with a KeyTo value, type and
 * association numbers, a server version and two timestamps. The legacy OID and KeyTo are public
 * fields. ToString prints OID_Long when it is non-zero and the int OID otherwise.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    #region Sub Classes

    /// <summary>
    /// With no Name given, the contract takes the class name; only the namespace is set explicitly.
    /// </summary>
    [DataContract(Namespace =
        "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")
    ]
    public class RemodeledNotificationMoveSubObject
    {
        /// <summary>
        /// This is a plain field, not a mirror of OID_Long as in the create and delete items, so
        /// the two ids are set and serialized independently.
        /// </summary>
        [DataMember(Order = 15)]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID;

        /// <summary>
        /// KeyTo exists only as an int; there is no long counterpart.
        /// </summary>
        [DataMember(Order = 15)]
        public int KeyTo;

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

        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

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
                // A non-zero long id wins: OID_Long 9 with OID 3 prints 9, while OID_Long 0 with
                // OID 3 prints " OID: '3',".
                if (OID_Long != 0)
                {
                    builder.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                }
                else
                {
                    builder.AppendFormatSafe(" OID: '{0}',", OID);
                }
                builder.AppendFormatSafe(" KeyTo: '{0}',", KeyTo);
                // AID_Int is cast back to AssociationId so the text shows the member name when the
                // number is defined.
                builder.AppendFormatSafe(" AID: '{0}',", (AssociationId)AID_Int);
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
