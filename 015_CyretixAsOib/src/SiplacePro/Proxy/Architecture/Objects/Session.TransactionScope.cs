/*
 * Ties a session transaction to a disposable scope. Construction starts a plain or bulk
 * transaction on the session, and Commit commits it. Disposing without a prior Commit rolls it
 * back, so a using block left early, including by an exception, undoes the work.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [Serializable]
    public sealed class TransactionScope : IDisposable
    {
        private readonly Session _session;
        /// <summary>
        /// Becomes true after Commit or after the rollback in Dispose, so the session is closed at
        /// most once through this scope.
        /// </summary>
        private bool _bCommitted;

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TransactionScope(Session session) if you are connecting to more than one adapter.")]
        public TransactionScope()
        {
            // Relies on Session.CurrentSession, so the transaction runs on whatever session that
            // property returns.
            _session = Session.CurrentSession;
            _session.StartTransaction();
        }

        public TransactionScope(Session session)
        {
            _session = session;
            _session.StartTransaction();
        }

        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen, Session session) if you are connecting to more than one adapter.")]
        public TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen)
        {
            _session = Session.CurrentSession;
            _session.StartBulkTransaction(type, bKeepObjectsOpen);
        }

        public TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen, Session session)
        {
            _session = session;
            _session.StartBulkTransaction(type, bKeepObjectsOpen);
        }

        public void Commit()
        {
            // The flag is set before the session call, so if Commit throws, Dispose will not
            // attempt a Rollback afterwards.
            _bCommitted = true;
            _session.Commit();
        }

        /// <summary>
        /// This is an explicit interface implementation: a using statement calls it, but a direct
        /// call needs a cast to IDisposable. A second Dispose does nothing.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (!_bCommitted)
            {
                _session.Rollback();
                _bCommitted = true;
            }
        }
    }
}
