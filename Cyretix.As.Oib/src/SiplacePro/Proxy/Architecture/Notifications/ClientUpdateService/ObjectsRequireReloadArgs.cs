/*
 * Carries the identities that need a reload and the user identity; the base session is read from
 * user, so user must not be null, and the given list is stored by reference, not copied.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class ObjectsRequireReloadArgs : UpdateEventArgs
    {
        public readonly List<Identity> Identities;
        public readonly Identity User;

        internal ObjectsRequireReloadArgs(Identity user, List<Identity> list, int transactionNumber)
            : base(user.SessionInstance, true, transactionNumber)
        {
            Identities = list;
            User = user;
        }
    }
}
