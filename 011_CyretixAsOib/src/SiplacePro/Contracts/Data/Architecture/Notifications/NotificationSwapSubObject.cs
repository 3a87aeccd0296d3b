/*
 * Carries one notification sub-object across a WCF data contract: integer ids for the object, its
 * server and association, version numbers, time stamps and a list of remodeled sub-objects. The
 * members are plain data with no validation, and ToString turns them into a single log line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// Notification swap object as structured notification block
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationSwapSubObject
    {
        /// <summary>
        /// Starts the remodeled list empty so locally built objects can add to it at once.
        /// DataContractSerializer does not run constructors when deserializing, so a received
        /// object holds whatever list the message carried.
        /// </summary>
        public NotificationSwapSubObject()
        {
            RemodeledNotificationSwapSubObjects = new List<RemodeledNotificationSwapSubObject>();
        }

        [DataMember]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        [DataMember]
        public int OID;

        [DataMember]
        public int OID2;

		/// <summary>
		/// Members with an Order are written after all members without one, in ascending Order and
		/// then by name. Order 1 therefore places AID after the unordered members.
		/// </summary>
		[DataMember(Order = 1)]
        [Obsolete]
        public AssociationId AID { get; set; }

        [DataMember]
        public int ServerId;

        [DataMember(Order = 15)]
        public int Version;

        [DataMember(Order = 15)]
        public List<RemodeledNotificationSwapSubObject> RemodeledNotificationSwapSubObjects { get; set; }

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

        /// <summary>
        /// Logs the integer ObjectType_Int and AID_Int rather than the obsolete enum properties.
        /// The empty catch means an exception during formatting returns the text built so far
        /// instead of propagating.
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);
                log.AppendFormatSafe(" ServerId: '{0}',", ServerId);
                log.AppendFormatSafe(" OID: '{0}',", OID);
                log.AppendFormatSafe(" OID2: '{0}',", OID2);
                log.AppendFormatSafe(" AID: '{0}',", AID_Int);
                log.AppendFormatSafe(" Version: '{0}',", Version);
                log.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                log.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                log.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
                log.AppendFormatSafe(" RemodeledNotificationSwapSubObjects: '{0}',",RemodeledNotificationSwapSubObjects.Log());
            }
            catch { }
            return log.ToString();
        }

    } // End of the class
}
