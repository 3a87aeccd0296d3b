/*
 * Header that identifies an object touched by a notification: its id, alias, folder, revision text
 * and state, and operation kind, plus two flags, server version and time stamps. It carries data
 * only, and ToString turns it into one log line.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{

    /// <summary>
    /// Notification update identity header as structured notification object
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUpdateIdentity
    {
        [DataMember]
        public int OID;

        [DataMember]
        public string UserText;

        [DataMember]
        public int AliasID;

        [DataMember]
        public string AliasName;

        [DataMember]
        public int FolderID;

        [DataMember]
        public string Revision;

        [DataMember]
        public bool IsXmlOverwrite;

        [DataMember]
        public bool IsDefault;

        /// <summary>
        /// The obsolete enum properties stay in the contract alongside their integer forms at Order
        /// 16, and ToString reads the integer forms.
        /// </summary>
        [DataMember]
        [Obsolete]
        public OperationType OperationType { get; set; }

        [DataMember]
        [Obsolete]
        public RevisionState RevisionState { get; set; }

        /// <summary>
        /// Order 16 and Order 19 members serialize after all unordered members, in that order, and
        /// by name within each group.
        /// </summary>
        [DataMember(Order = 16)]
        public int OperationType_Int { get; set; }

        [DataMember(Order = 16)]
        public int RevisionState_Int { get; set; }

        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }

        /// <summary>
        /// Unlike the three time-stamp entries at the end, most values here are written without
        /// quotes. Any exception during formatting is swallowed and the partial text is returned.
        /// </summary>
        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("OperationType: {0}, ", OperationType_Int);
                log.AppendFormatSafe("OID: {0}, ", OID);
                log.AppendFormatSafe("UserText: {0}, ", UserText);
                log.AppendFormatSafe("AliasID: {0}, ", AliasID);
                log.AppendFormatSafe("AliasName: {0}, ", AliasName);
                log.AppendFormatSafe("FolderID: {0}, ", FolderID);
                log.AppendFormatSafe("Revision: {0}, ", Revision);
                log.AppendFormatSafe("Revision: {0}, ", Revision);
                log.AppendFormatSafe("RevisionState: {0}, ", RevisionState_Int);
                log.AppendFormatSafe("IsXmlOverwrite: {0}, ", IsXmlOverwrite);
                log.AppendFormatSafe("IsDefault: {0}, ", IsDefault);
                log.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                log.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                log.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
            }
            catch { }
            return log.ToString();
        }
    }
}
