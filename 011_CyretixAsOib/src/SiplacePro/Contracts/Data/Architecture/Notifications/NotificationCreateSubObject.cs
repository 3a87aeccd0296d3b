/*
 * Carries a notification that a sub-object was created under ParentId. It includes a nested
 * NotificationUpdate and a list of remodeled create entries, and renders everything as one log
 * line. Members serialize in rising Order (unordered, then 15, 16, 17, 19), by name within each
 * group. ObjectType and AID are Obsolete but still serialized, and ToString prints ObjectType_Int
 * and AID_Int in their place.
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
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/", Name = "NotificationCreateSubObject")]
    public class NotificationCreateSubObject
    {
        [DataMember]                public     int SymbolicId {get;set;}

        [DataMember]                public     int OID {get;set;}

        [Obsolete]
        [DataMember]                public     ObjectType ObjectType {get;set;}

        [DataMember]                public     int ParentId {get;set;}

        [Obsolete]
        [DataMember]                public     AssociationId AID {get;set;}

        [DataMember]                public     int ServerId {get;set;}

        [DataMember]                public     NotificationUpdate NotificationUpdate {get;set;}

        /// <summary>
        /// A public field, not a property; DataMember serializes it just the same. Within Order 15
        /// the name sort writes RemodeledNotificationCreateSubObjects before Version.
        /// </summary>
        [DataMember(Order = 15)]
        public     int Version;

        [DataMember(Order = 15)] 
        public     List<RemodeledNotificationCreateSubObject> RemodeledNotificationCreateSubObjects {get;set;} 

        /// <summary>
        /// Gives instances built with new an empty list. The serializer does not call this
        /// constructor, so a message lacking the list element leaves the property null.
        /// </summary>
        public NotificationCreateSubObject():base()
        {
            RemodeledNotificationCreateSubObjects = new List<RemodeledNotificationCreateSubObject>();
        }

        [DataMember(Order = 16)]
        public     int ObjectType_Int {get;set;}

        /// <summary>
        /// Logged by ToString under the label AID.
        /// </summary>
        [DataMember(Order = 16)]
        public     int AID_Int {get;set;}

        [DataMember(Order = 17)]
        public     bool Remodeled{get;set;}

        [DataMember(Order = 19)]
        public     double ServerVersion {get;set;}

        [DataMember(Order = 19)]
        public     System.DateTime LastUpdated {get;set;}

        [DataMember(Order = 19)]
        public     System.DateTime ObjectCreated {get;set;}
    
   
        /// <summary>
        /// Writes the pairs in the sequence below, not the serialization order. The nested
        /// NotificationUpdate is inserted as a single value, and the list is rendered through the
        /// Log extension.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // A failure in any step, including the Log call, is swallowed and the partial text is
            // returned.
            try
            {
               builder.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);

               builder.AppendFormatSafe(" ServerId: '{0}',", ServerId);
               builder.AppendFormatSafe(" OID: '{0}',", OID);
               builder.AppendFormatSafe(" SymbolicId: '{0}',", SymbolicId);
               builder.AppendFormatSafe(" AID: '{0}',", AID_Int);
               builder.AppendFormatSafe(" ParentId: '{0}',", ParentId);
               builder.AppendFormatSafe(" NotificationUpdate: '{0}',", this.NotificationUpdate);

               builder.AppendFormatSafe(" Version: '{0}',", Version);

               builder.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
               builder.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
               builder.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);

               builder.AppendFormatSafe(" Remodeled: '{0}',", this.Remodeled);

               builder.AppendFormatSafe(" RemodeledNotificationCreateSubObjects: '{0}',", RemodeledNotificationCreateSubObjects.Log()); 
            }
            catch { }

            return builder.ToString();
        }
    }
}
