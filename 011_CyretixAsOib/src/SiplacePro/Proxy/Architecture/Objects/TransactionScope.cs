using System;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{   /// <summary>
    /// A 'using() {}' style wrappwer around Session.StartTransaction()/Session.Commmit().
    /// </summary>
    [Serializable]
    public sealed class TransactionScope : IDisposable
    {
        #region Architecture methods


        /// <summary>
        /// Starts a transaction for setting data, required if you set any data!
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TransactionScope(Session session) if you are connecting to more than one adapter.")]
        public TransactionScope()
        {
            // Binds to the session that is current at construction. Later changes to
            // Session.CurrentSession do not affect this scope.
            _session = Session.CurrentSession;
            _session.StartTransaction();
        }


        /// <summary>
        /// Starts a transaction for setting data, required if you set any data!
        /// </summary>
        /// 
        public TransactionScope(Session session)
        {
            _session = session;
            // If starting the transaction throws, no scope exists to dispose, so no rollback is
            // attempted.
            _session.StartTransaction();
        }


        /// <summary>
        /// Starts a bulk transaction for setting many bulk data items.
        /// </summary>
        /// <param name="type">Bulk transaction type.</param>
        /// <param name="bKeepObjectsOpen">true = keep all objects open after bulk, so you have to release objects explicitly later.
        /// false = return object handles to the pool after each bulk operation.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen, Session session) if you are connecting to more than one adapter.")]
        public TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen)
        {
            _session = Session.CurrentSession;
            _session.StartBulkTransaction(type, bKeepObjectsOpen);
        }


        /// <summary>
        /// Starts a bulk transaction for setting many bulk data items.
        /// </summary>
        /// <param name="type">Bulk transaction type.</param>
        /// <param name="bKeepObjectsOpen">true = keep all objects open after bulk, so you have to release objects explicitly later.
        /// false = return object handles to the pool after each bulk operation.</param>
        public TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen, Session session)
        {
            _session = session;
            _session.StartBulkTransaction(type, bKeepObjectsOpen);
        }


        /// <summary>
        /// Commits the data.
        /// Calling commit is required to explicitly use the scope.
        /// </summary>
        public void Commit()
        {
            // The flag is set before Commit runs. If Commit throws, Dispose no longer rolls back.
            _bCommitted = true;
            _session.Commit();
        }


        /// <summary>
        /// Required for IDisposable. Called implicitly when used with using when leaving the scope.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Rolls back only when Commit was never called. Because the method is an explicit
            // interface implementation, it runs only through using or a cast to IDisposable.
            if (!_bCommitted)
            {
                _session.Rollback();
                // Marking the scope as finished makes a second Dispose a no-op, so rollback
                // happens at most once.
                _bCommitted = true;
            }
        }
        #endregion Architecture methods

        #region Data members
        /// <summary>
        /// Readonly, so commit and rollback always go to the session the transaction was started
        /// on.
        /// </summary>
        private readonly Session _session;
        private bool _bCommitted;
        #endregion Data members
    }
}
