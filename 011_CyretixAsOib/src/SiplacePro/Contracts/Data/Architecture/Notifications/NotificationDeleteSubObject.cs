/*
 * Carries a notification that a sub-object was deleted, identified by OID, ServerId and AID_Int,
 * together with a list of remodeled delete entries. ToString renders it as one log line. Unlike
 * the create notification it has no ParentId or Remodeled member. Obsolete ObjectType and AID are
 * still serialized, but only their _Int counterparts are logged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Payload;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// Besides fixing the contract name, the three KnownType attributes add int, string and double
    /// to the types the serializer accepts for this contract.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/", Name = "NotificationDeleteSubObject")]
    [KnownType(typeof(int))]
    [KnownType(typeof(string))]
    [KnownType(typeof(double))]
    public class NotificationDeleteSubObject
    {
        [DataMember]                public     int OID {get;set;}

        [Obsolete]
        [DataMember]                public     ObjectType ObjectType {get;set;}

        [Obsolete]
        [DataMember]                public     AssociationId AID {get;set;}

        [DataMember]                public     int ServerId {get;set;}

        /// <summary>
        /// A public field serialized like the properties. In the Order 15 group the name sort puts
        /// RemodeledNotificationDeleteSubObjects ahead of it.
        /// </summary>
        [DataMember(Order = 15)]
        public     int Version;

        [DataMember(Order = 15)] 
        public     List<RemodeledNotificationDeleteSubObject> RemodeledNotificationDeleteSubObjects {get;set;} 

        /// <summary>
        /// Runs only for instances created with new; deserialization skips it, so the list is null
        /// when the message omits it.
        /// </summary>
        public NotificationDeleteSubObject():base()
        {
            RemodeledNotificationDeleteSubObjects = new List<RemodeledNotificationDeleteSubObject>();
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
        /// Builds 'Name: 'value',' pairs with ObjectType_Int first and the remodeled list, rendered
        /// through Log, last.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // Formatting errors are swallowed and whatever was already appended is returned.
            try
            {
               builder.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);

               builder.AppendFormatSafe(" ServerId: '{0}',", ServerId);
               builder.AppendFormatSafe(" OID: '{0}',", OID);
               builder.AppendFormatSafe(" AID: '{0}',", AID_Int);
               builder.AppendFormatSafe(" Version: '{0}',", Version);

               builder.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
               builder.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
               builder.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);

               builder.AppendFormatSafe(" RemodeledNotificationDeleteSubObjects: '{0}',", RemodeledNotificationDeleteSubObjects.Log()); 
            }
            catch { }

            return builder.ToString();
        }

    }
}
