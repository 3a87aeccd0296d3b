using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Identity" /> object changes that were made by another user.
    /// </summary>
    public class RemoteObjectUpdatedArgs : RemoteUpdateEventArgs
    {
        /// <summary>
        /// <code>Identity</code> of the updated object.
        /// </summary>
        public readonly Identity Identity;

        /// <summary>
        /// Indicates if the user requested an identity update.
        /// </summary>
        public readonly bool IsIdentitytUpdate;

        /// <summary>
        /// bIdentityUpdate is stored in IsIdentitytUpdate; user goes to the base and identity is
        /// only stored, so this constructor dereferences no argument.
        /// </summary>
        internal RemoteObjectUpdatedArgs(Identity user, Identity identity, bool bIdentityUpdate, int transactionNumber)
            : base(user, transactionNumber)
        {
            IsIdentitytUpdate = bIdentityUpdate;
            Identity = identity;
        }
    }
}
