using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="SiplaceObject" /> object changes that were made by another user.
    /// </summary>
    public class RemoteUserTextChangedArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Only user reaches the base; the identity whose user text changed is stored without being
        /// read.
        /// </summary>
        internal RemoteUserTextChangedArgs(Identity user, Identity identity, int transactionNumber)
            : base(user, transactionNumber)
        {
            Identity = identity;
        }
    }
}
