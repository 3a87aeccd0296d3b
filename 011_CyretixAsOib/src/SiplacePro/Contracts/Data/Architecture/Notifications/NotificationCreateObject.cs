/*
 * Carries a notification that an object was created and renders it as one log line. Serialization
 * follows the DataMember Order values. Members without an Order go first, then the Order 2, 16, 17
 * and 19 groups in rising order, sorted by name inside each group. The enum-typed ObjectType,
 * FolderType and RevisionState are marked Obsolete but are still serialized, and ToString prints
 * their _Int counterparts under the enum labels.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// Name and Namespace fix the XML contract name. Renaming the class or its CLR namespace leaves
    /// the wire format unchanged, while editing either string changes it.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/", Name = "NotificationCreateObject")]
    public class NotificationCreateObject
    {
        [DataMember]                public     int SymbolicID {get;set;}

        [DataMember]                public     int OID {get;set;}

        /// <summary>
        /// Obsolete does not remove it from the contract: it is still written and read. ToString
        /// reports ObjectType_Int under this label instead.
        /// </summary>
        [Obsolete]
        [DataMember]                public     ObjectType ObjectType {get;set;}

        [Obsolete]
        [DataMember]                public     FolderType FolderType {get;set;}

        [DataMember]                public     string UserText {get;set;}

        [DataMember]                public     int AliasID {get;set;}

        [DataMember]                public     string AliasName {get;set;}

        /// <summary>
        /// ID of folder where newly created object is to be located
        /// </summary>
        /// <remarks> 
        /// <para>Mandatory</para>
        /// <para>0 to not move the created object inside a folder</para>
        /// </remarks> 
        [DataMember]                public     int FolderID {get;set;}

        [DataMember]                public     bool IsDefault {get;set;}

        /// <summary>
        /// Order 2 places this after every member without an Order. With IsRequired false a message
        /// may omit the element, and because the serializer runs no field initializers, an omitted
        /// Revision reads back as null rather than the empty string below.
        /// </summary>
        [DataMember(Order = 2, IsRequired = false)]
        public     string Revision 
        {
            get
            {
                return this._revision;
            }

            set
            {
                this._revision = value;
            }
        }

        /// <summary>
        /// The empty-string start value applies only to instances built with new.
        /// </summary>
        private     string _revision = string.Empty; 

        [Obsolete]
        [DataMember(Order = 2, IsRequired = false)]
        public     Architecture.Objects.RevisionState RevisionState {get;set;}

        [DataMember(Order = 2, IsRequired = false)]
        public     bool IsXMLOverwrite {get;set;}

        /// <summary>
        /// The Order 16 group is written after Order 2, sorted by name, so FolderType_Int,
        /// ObjectType_Int and RevisionState_Int go out in that sequence; Order 19 likewise sends
        /// LastUpdated, ObjectCreated and ServerVersion.
        /// </summary>
        [DataMember(Order = 16)]
        public     int ObjectType_Int {get;set;}

        [DataMember(Order = 16)]
        public     int FolderType_Int {get;set;}

        [DataMember(Order = 16)]
        public     int RevisionState_Int {get;set;}

        [DataMember(Order = 17)]
        public     bool Remodeled{get;set;}

        [DataMember(Order = 19)]
        public     double ServerVersion {get;set;}

        [DataMember(Order = 19)]
        public     System.DateTime LastUpdated {get;set;}

        [DataMember(Order = 19)]
        public     System.DateTime ObjectCreated {get;set;}
    
   
        /// <summary>
        /// Appends one 'Name: 'value',' pair per member in the fixed sequence below, not the
        /// serialization order. For example, OID 5 and SymbolicID 3 start the text as OID: '5',
        /// SymbolicID: '3',.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            // Any exception during formatting is swallowed, so the caller still gets the text
            // appended up to that point.
            try
            {
               builder.AppendFormatSafe("OID: '{0}',", OID);
               builder.AppendFormatSafe(" SymbolicID: '{0}',", SymbolicID);

               builder.AppendFormatSafe(" ObjectType: '{0}',", ObjectType_Int);

               builder.AppendFormatSafe(" FolderType: '{0}',", FolderType_Int);

               builder.AppendFormatSafe(" UserText: '{0}',", UserText);
               builder.AppendFormatSafe(" AliasID: '{0}',", AliasID);
               builder.AppendFormatSafe(" AliasName: '{0}',", AliasName);
               builder.AppendFormatSafe(" FolderID: '{0}',", FolderID);
               builder.AppendFormatSafe(" IsDefault: '{0}',", IsDefault);

               builder.AppendFormatSafe(" Revision: '{0}',", Revision);
               builder.AppendFormatSafe(" RevisionState: '{0}',", RevisionState_Int);

               builder.AppendFormatSafe(" Remodeled: '{0}',", this.Remodeled);

               builder.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
               builder.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
               builder.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
            }
            catch { }

            return builder.ToString();
        }

    }
}
