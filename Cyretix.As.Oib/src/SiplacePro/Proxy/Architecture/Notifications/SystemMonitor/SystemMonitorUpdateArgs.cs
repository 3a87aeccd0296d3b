using System;
using System.Collections.Generic;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor
{
    /// <summary>
    /// Properties About the System Monitor Updates
    /// DETAILED(EN) Contains detailed information about updates on the System Monitor.
    /// </summary>
    public class SystemMonitorUpdateArgs : UpdateEventArgs
    {
        /// <summary>
        /// Indentity object, mainly needed to discriminate between associations
        /// </summary>
        public readonly Identity Identity;

        /// <summary>
        /// Id of an association. Useful to determine the type of update.
        /// </summary>
        public AssociationId AssociationId;

        /// <summary>
        /// Name of the computer.
        /// </summary>
        public string ComputerName;

        /// <summary>
        /// Timestamp of update
        /// </summary>
        public DateTime DateTimeStamp;

        /// <summary>
        /// Value after update
        /// </summary>
        public string NewValue;

        /// <summary>
        /// Alias or oid of the affected server object.
        /// Obsolete! Please use the new OidOrAlias_ property.
        /// You will receive a compiler warning for using it.
        /// </summary>
        [Obsolete("Please use the new OidOrAlias_Long property instead.")] 
        public int OidOrAlias;
        /// <summary>
        /// Alias or oid of the affected server object.
        /// Is valid if Session.ServerVersion contains information that Dbid's are long-based.
        /// </summary>
        public long OidOrAlias_Long;

        /// <summary>
        /// With strings the oids are represented
        /// </summary>
        public string OidPathName;

        /// <summary>
        /// Value before update
        /// </summary>
        public string OldValue;

        /// <summary>
        /// Enum OperationType for the object update
        /// </summary>
        public OperationType OperationType;

        /// <summary>
        /// Name of the affected property
        /// </summary>
        public PropertyId PropertyId;

        /// <summary>
        /// Id of the object that caused this notification.
        /// Obsolete! Please use the new ServerObjectId_ property.
        /// You will receive a compiler warning for using it.
        /// </summary>
        [Obsolete("Please use the new ServerObjectId_Long property instead.")]
        public int ServerObjectId;

        /// <summary>
        /// Id of the object that caused this notification.
        /// Is valid if Session.ServerVersion contains information that Dbid's are long-based.
        /// </summary>
        public long ServerObjectId_Long;

        /// <summary>
        /// Path of the affected SP server object
        /// </summary>
        public string ServerObjectPathName;

        /// <summary>
        /// Sub-object that was changed
        /// </summary>
        public ObjectType Subobject;

        /// <summary>
        /// User that initiated the change
        /// </summary>
        public string User;

        /// <summary>
        /// Windows user name
        /// </summary>
        public string WindowsUserName;

        /// <summary>
        /// constructor
        /// </summary>
        internal SystemMonitorUpdateArgs(Session session, List<PropertyId> remappedPiDs, List<AssociationId> remappedAiDs, bool local, Identity identity, int transactionNumber)
            : base(session, remappedPiDs, remappedAiDs, local, false, transactionNumber)
        {
            // Identity is readonly and can only be set here; every other field is public and left
            // at its default until the creator fills it in.
            Identity = identity;
        }

        /// <summary>
        /// Dump update to string
        /// </summary>
        public override string ToString()
        {
            // Built outside the try so that whatever was appended before a failure is still
            // returned.
            StringBuilder sb = new StringBuilder();
            // ToString is used for logging, so any exception while formatting is swallowed and the
            // partial text returned instead of propagating to the caller.
            try
            {
                // Each entry ends with ", ", so the field list keeps a trailing separator before
                // the base text is added.
                sb.AppendFormatSafe("ServerObjectPathName: {0}, ", ServerObjectPathName);
                sb.AppendFormatSafe("OperationType: {0}, ", OperationType);
                sb.AppendFormatSafe("Identity: {0}, ", Identity);
                sb.AppendFormatSafe("DateTimeStamp: {0}, ", DateTimeStamp);
                // Only the long-based ids are written; the obsolete int ServerObjectId and
                // OidOrAlias fields never appear in the dump.
                sb.AppendFormatSafe("ServerObjectId_Long: {0}, ", ServerObjectId_Long);
                sb.AppendFormatSafe("User: {0}, ", User);
                sb.AppendFormatSafe("OidOrAlias_Long: {0}, ", OidOrAlias_Long);
                sb.AppendFormatSafe("OidPathName: {0}, ", OidPathName);
                sb.AppendFormatSafe("Subobject: {0}, ", Subobject);
                sb.AppendFormatSafe("PropertyId: {0}, ", PropertyId);
                sb.AppendFormatSafe("AssociationId: {0}, ", AssociationId);
                sb.AppendFormatSafe("NewValue: {0}, ", NewValue);
                sb.AppendFormatSafe("OldValue: {0}, ", OldValue);
                sb.AppendFormatSafe("ComputerName: {0}, ", ComputerName);
                sb.AppendFormatSafe("WindowsUserName: {0}, ", WindowsUserName);

                // The base class's text goes last, after every field of this class; the "?? """
                // keeps a null from the base being passed as the format string.
                sb.AppendFormatSafe(base.ToString() ?? "");
            }
            catch
            {
                // no exception should be thrown, if it happens, extended information can be provdied
            }
            // Returns the full dump, or the entries gathered before an exception, or an empty
            // string if the very first append failed.
            return sb.ToString();
        }
    }
}
