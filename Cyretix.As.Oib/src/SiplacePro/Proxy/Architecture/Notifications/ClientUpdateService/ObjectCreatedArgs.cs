using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This class is an event args class which is used for passing <see cref="Identity" /> object changes.
    /// </summary>
    public class ObjectCreatedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// identity must be non-null: its SessionInstance is read in the base call before the field
        /// is set.
        /// </summary>
        internal ObjectCreatedArgs(Identity identity, int transactionNumber)
            : base(identity.SessionInstance, true, transactionNumber)
        {
            Identity = identity;
        }
    }
}
