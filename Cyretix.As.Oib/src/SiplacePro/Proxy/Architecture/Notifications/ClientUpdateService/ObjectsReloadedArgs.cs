/*
 * Carries the list of reloaded server objects and the user identity; the base session is read from
 * user, so user must not be null, and the list is kept by reference, not copied.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class ObjectsReloadedArgs : UpdateEventArgs
    {
        public readonly List<Identity> ServerObjects;
        public readonly Identity User;

        internal ObjectsReloadedArgs(Identity user, List<Identity> serverObjects, int transactionNumber)
            : base(user.SessionInstance, true, transactionNumber)
        {
            ServerObjects = serverObjects;
            User = user;
        }
    }
}
