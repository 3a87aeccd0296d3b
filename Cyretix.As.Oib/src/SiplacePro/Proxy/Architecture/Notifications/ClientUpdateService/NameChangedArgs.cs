using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing an name changed notification.
    /// </summary>
    public class NameChangedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;
        public readonly string OldName;
        public readonly string OldPath;
        public readonly Identity User;

        /// <summary>
        /// The session comes from identity, never from user, so only identity must be non-null; the
        /// old name and path are stored unchecked.
        /// </summary>
        internal NameChangedArgs(Identity identity, string oldName, string oldPath, Identity user, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            OldName = oldName;
            OldPath = oldPath;
            User = user;
            Identity = identity;
        }
    }
}
