/*
 * Holds two event argument classes of the same shape: each carries one identity and passes its
 * session, a true flag and the transaction number to UpdateEventArgs.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Identity" /> object changes.
    /// </summary>
    public class ObjectUpdatedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        internal ObjectUpdatedArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
    /// <summary>
    /// Built exactly like ObjectUpdatedArgs; handlers can tell the two notifications apart only by
    /// their type.
    /// </summary>
    public class ObjectUpdatedFastArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        internal ObjectUpdatedFastArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
}
