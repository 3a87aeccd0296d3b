using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing an invalid security notification.
    /// </summary>
    public class InvalidSecurityArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Carries only the affected identity; its SessionInstance feeds the base, so identity must
        /// be non-null.
        /// </summary>
        internal InvalidSecurityArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
}
