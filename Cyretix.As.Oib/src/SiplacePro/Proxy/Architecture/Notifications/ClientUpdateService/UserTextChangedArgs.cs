using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="SiplacePro" /> object changes.
    /// </summary>
    public class UserTextChangedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// identity is dereferenced for SessionInstance in the base call, so it must not be null.
        /// </summary>
        internal UserTextChangedArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
}
