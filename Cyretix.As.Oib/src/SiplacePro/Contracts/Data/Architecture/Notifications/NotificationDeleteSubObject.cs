/*
 * Carries a notification about deleted sub-objects as a WCF data contract, together with a list of
 * remodeled entries. The int OID and ServerId shims read through to OID_Long and ServerId_Long and
 * drop any value assigned to them. The obsolete ObjectType and AID enum properties sit beside
 * ObjectType_Int and AID_Int, which are what ToString reads.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications {
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    [DataContract(Name = "NotificationDeleteSubObject", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/")]
    [KnownType(typeof(int))]
    [KnownType(typeof(string))]
    [KnownType(typeof(double))]
    public class NotificationDeleteSubObject {
        /// <summary>
        /// Version is a public field rather than a property; the serializer treats it the same way
        /// and places it in Order group 15 beside the remodeled list.
        /// </summary>
        [DataMember(Order = 15)]
        public int Version;

        /// <summary>
        /// Gives objects built in code an empty list to add to at once. Deserialization skips this
        /// constructor, so after a read the list reflects only the payload.
        /// </summary>
        public NotificationDeleteSubObject() {
            this.RemodeledNotificationDeleteSubObjects = new List<RemodeledNotificationDeleteSubObject>();
        }

        #region Properties

        // Obsolete Property, only to get serialization working.
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID {
            // Casts OID_Long down to int; in an unchecked context only its low 32 bits survive,
            // and assigned values are ignored.
            get { return (int)this.OID_Long; }
            set { }
        }

        [DataMember]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMember]
        [Obsolete]
        public AssociationId AID { get; set; }

        // Obsolete Property only to get serialization working.
        [DataMember]
        [Obsolete("Please use the new ServerId_Long property instead.")]
        public int ServerId {
            get {
                return (int)this.ServerId_Long;
            }
            set { }
        }

        [DataMember(Order = 15)]
        public List<RemodeledNotificationDeleteSubObject> RemodeledNotificationDeleteSubObjects { get; set; }

        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        [DataMember(Order = 16)]
        public int AID_Int { get; set; }

        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        [DataMember(Order = 26)]
        public long ServerId_Long { get; set; }
        #endregion

        #region Public Methods
        public override string ToString() {
            StringBuilder output = new StringBuilder();
            try {
                output.AppendFormatSafe("ObjectType: '{0}',", (ObjectType)this.ObjectType_Int);

                // A nonzero OID_Long selects the long identifiers. Otherwise the int shims print,
                // and OID then shows '0' because it is OID_Long cast down.
                if (this.OID_Long != 0) {
                    output.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                    output.AppendFormatSafe(" ServerId_Long: '{0}',", ServerId_Long);
                }
                else {
                    output.AppendFormatSafe(" OID: '{0}',", OID);
                    output.AppendFormatSafe(" ServerId: '{0}',", ServerId);
                }

                // AID is printed from AID_Int cast to AssociationId, not from the obsolete AID
                // property.
                output.AppendFormatSafe(" AID: '{0}',", (AssociationId)this.AID_Int);

                output.AppendFormatSafe(" Version: '{0}',", Version);
                output.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                output.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                output.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);

                // The remodeled list is written last, through the Log extension. An exception here
                // or in any earlier step is swallowed and the partial text returned.
                output.AppendFormatSafe(" RemodeledNotificationDeleteSubObjects: '{0}',", RemodeledNotificationDeleteSubObjects.Log());
            }
            catch {
            }
            return output.ToString();
        }
        #endregion
    }
}
