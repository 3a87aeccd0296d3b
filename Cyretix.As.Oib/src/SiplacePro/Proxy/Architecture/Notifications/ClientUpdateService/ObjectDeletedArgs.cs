using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Identity" /> object changes.
    /// </summary>
    public class ObjectDeletedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// The deleted identity still supplies the session, so it must still be a non-null
        /// reference here.
        /// </summary>
        internal ObjectDeletedArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
}
