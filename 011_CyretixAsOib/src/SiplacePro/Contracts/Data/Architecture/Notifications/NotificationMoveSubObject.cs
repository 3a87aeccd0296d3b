/*
 * Carries a notification that a sub-object was moved, giving its OID, ServerId and a KeyTo value,
 * plus a list of remodeled move entries. ToString renders it as one log line. Obsolete ObjectType
 * and AID remain in the contract, while their _Int counterparts are what gets logged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// Unlike the neighbouring contracts, this uses the serializer's default namespace pattern, the
    /// fixed base URI plus a CLR namespace, spelled out literally. The XML therefore stays the same
    /// whatever namespace this class lives in.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications", Name = "NotificationMoveSubObject")]
    public class NotificationMoveSubObject
    {
        [DataMember]                public     int OID {get;set;}

        [DataMember]                public     int KeyTo {get;set;}

        [Obsolete]
        [DataMember]                public     ObjectType ObjectType {get;set;}

        [DataMember]                public     int ServerId {get;set;}

        /// <summary>
        /// Order 1 places AID after the unordered members and before the Order 15 group, where
        /// RemodeledNotificationMoveSubObjects precedes Version by name.
        /// </summary>
        [Obsolete]
        [DataMember(Order = 1)]
        public     AssociationId AID {get;set;}

        [DataMember(Order = 15)]
        public     int Version;

        [DataMember(Order = 15)] 
        public     List<RemodeledNotificationMoveSubObject> RemodeledNotificationMoveSubObjects {get;set;} 

        /// <summary>
        /// Instances from new start with an empty list; deserialized ones keep null if the element
        /// is missing.
        /// </summary>
        public NotificationMoveSubObject():base()
        {
            RemodeledNotificationMoveSubObjects = new List<RemodeledNotificationMoveSubObject>();
        }

        [DataMember(Order = 16)]
        public     int ObjectType_Int {get;set;}

        [DataMember(Order = 16)]
        public     int AID_Int {get;set;}

        [DataMember(Order = 19)]
        public     double ServerVersion {get;set;}

        [DataMember(Order = 19)]
        public     System.DateTime LastUpdated {get;set;}

        [DataMember(Order = 19)]
        public     System.DateTime ObjectCreated {get;set;}
    
   
        /// <summary>
        /// Pairs follow the sequence below, with KeyTo logged right after OID.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // Any formatting exception is swallowed, returning the text built so far.
            try
            {
               builder.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);

               builder.AppendFormatSafe(" ServerId: '{0}',", ServerId);
               builder.AppendFormatSafe(" OID: '{0}',", OID);
               builder.AppendFormatSafe(" KeyTo: '{0}',", KeyTo);
               builder.AppendFormatSafe(" AID: '{0}',", AID_Int);

               builder.AppendFormatSafe(" Version: '{0}',", Version);

               builder.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
               builder.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
               builder.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);

               builder.AppendFormatSafe(" RemodeledNotificationMoveSubObjects: '{0}',", RemodeledNotificationMoveSubObjects.Log()); 
            }
            catch { }

            return builder.ToString();
        }
    }
}
