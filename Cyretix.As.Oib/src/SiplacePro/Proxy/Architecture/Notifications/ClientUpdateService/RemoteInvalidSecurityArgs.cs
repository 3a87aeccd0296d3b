using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing an invalid security notification.
    /// </summary>
    public class RemoteInvalidSecurityArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Unlike the local variant, the session is not taken from identity; user goes to the base
        /// and identity is only stored.
        /// </summary>
        internal RemoteInvalidSecurityArgs(Identity user, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Identity = identity;
        }
    }
}
