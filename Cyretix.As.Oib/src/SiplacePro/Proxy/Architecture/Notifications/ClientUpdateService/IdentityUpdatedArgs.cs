using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="SiplacePro" /> object changes.
    /// </summary>
    public class IdentityUpdatedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// identity is both the payload and the session source, so passing null throws before
        /// construction completes.
        /// </summary>
        internal IdentityUpdatedArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
}
