/*
 * Event arguments for a batch update that carry nothing but a session and transaction number.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    public class ObjectBatchUpdatedArgs : UpdateEventArgs
    {
        internal ObjectBatchUpdatedArgs(Session session, int transactionNumber)
            : base(session, true, transactionNumber)
        {
        }
    }
}
