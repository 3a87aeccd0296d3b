/*
 * Carries the identity of an object to reload and a second identity named user; the base session
 * is read from the object's identity, so that identity must not be null.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class ObjectRequiresReloadArgs : UpdateEventArgs
    {
        public readonly Identity Identity;
        public readonly Identity User;

        internal ObjectRequiresReloadArgs(Identity identity, Identity user, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
            User = user;
        }
    }
}
