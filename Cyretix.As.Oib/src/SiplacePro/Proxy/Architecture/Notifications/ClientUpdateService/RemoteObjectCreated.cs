using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Identity" /> object changes that were made by another user.
    /// </summary>
    public class RemoteObjectCreated : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// The acting user goes to the base; identity is stored without being dereferenced, so a
        /// null value reaches listeners unchanged.
        /// </summary>
        internal RemoteObjectCreated(Identity user, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Identity = identity;
        }
    }
}
