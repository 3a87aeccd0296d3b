using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing an name changed notification.
    /// </summary>
    public class RemoteNameChangedArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;
        public readonly string OldName;
        public readonly string OldPath;

        /// <summary>
        /// Argument order differs from NameChangedArgs: user comes first and goes to the base, so
        /// there is no separate User field here.
        /// </summary>
        internal RemoteNameChangedArgs(Identity user, Identity identity, string oldName, string oldPath, int transactionNumber)
            : base(user, transactionNumber)
        {
            OldName = oldName;
            OldPath = oldPath;
            Identity = identity;
        }
    }
}
