/*
 * Records notifications made inside an ambient System.Transactions transaction and undoes them if
 * that transaction rolls back. AddListUpdate queues each notification under the current
 * transaction's local identifier. On the first notification for a transaction, it also enlists the
 * single shared instance as a volatile participant. When the transaction manager calls Commit, the
 * queue is dropped. When it calls Rollback, each queued notification's Undo runs newest first, the
 * queue is dropped and the session is told of the abort. The static dictionary is shared across
 * threads and guarded by one lock.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Reflection;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches {
    /// <summary>
    /// The TransactionCache enables running notifications inside a transaction.
    /// </summary>
    internal class TransactionCache : IEnlistmentNotification {
        /// <summary>
        /// Maps a transaction ID string to its notifications in the order they were added. An entry
        /// exists from the first AddListUpdate for a transaction until its Commit or Rollback.
        /// </summary>
        private static readonly Dictionary<string, Queue<NotificationBaseArgs>> m_listUpdates = new Dictionary<string, Queue<NotificationBaseArgs>>();
        private static readonly object m_sync = new object();
        /// <summary>
        /// One enlistment object serves every transaction, so its callbacks must work out which
        /// transaction they belong to from the Enlistment passed in.
        /// </summary>
        private static readonly TransactionCache TheInstance = new TransactionCache();

        /// <summary>
        /// Determines if a Transaction is currently active.
        /// </summary>
        internal static bool CurrentTransactionRunning {
            get {
                var current = Transaction.Current;
                if ( current != null ) {
                    Logger.DoLog( "LocalID: \"" + current.TransactionInformation.LocalIdentifier + "\" Distr ID: \"" + current.TransactionInformation.DistributedIdentifier + "\"" );
                    lock ( m_sync ) {
                        // Reports true only when an ambient transaction exists and at least one
                        // notification was queued for it. A transaction with nothing queued yields
                        // false.
                        return m_listUpdates.ContainsKey( GetTransactionIdString( current ) );
                    }
                }
                return false;
            }
        }

        internal static TransactionScope CreateNewScope() {
            // Required joins the ambient transaction if there is one and otherwise starts a new
            // one; the scope times out after 10 minutes.
            return new TransactionScope( TransactionScopeOption.Required, TimeSpan.FromMinutes( 10 ) );
        }

        internal static string GetCurrentTransactionId() {
            var current = Transaction.Current;
            return current != null ? GetTransactionIdString( current ) : null;
        }

        /// <summary>
        /// Expects an ambient transaction, because its local identifier keys the queue and the
        /// first add enlists through Transaction.Current.
        /// </summary>
        internal static void AddListUpdate( NotificationBaseArgs pack ) {
            var currentTransactionId = GetCurrentTransactionId();
            var list = GetListUpdates( currentTransactionId );
            if ( list == null ) {
                Logger.DoLog( "AddListUpdate: creating new list for ID: \"" + currentTransactionId + "\"" );
                // Enlisting must happen before the new queue is stored, because
                // AddTransactionEvent only enlists while no queue exists for this ID.
                AddTransactionEvent();
                list = new Queue<NotificationBaseArgs>();
                lock ( m_sync ) {
                    m_listUpdates.Add( currentTransactionId, list );
                }
            }
            list.Enqueue( pack );
        }

        private static string GetTransactionIdString( Transaction transaction ) {
            return transaction.TransactionInformation.LocalIdentifier;
        }

        private static void AddTransactionEvent() {
            var currentTransactionId = GetCurrentTransactionId();
            Logger.DoLog( "AddTransactionEvent: ID:" + currentTransactionId );
            // check if this is the first one
            if ( GetListUpdates( currentTransactionId ) == null ) {
                Transaction.Current.EnlistVolatile( TheInstance, EnlistmentOptions.None );
            }
        }

        private static void Aborted( string strTransactionId ) {
            var events = GetListUpdates( strTransactionId );
            // Copying gives the queue's FIFO order with index access, so it can be walked from the
            // end. For updates A, B, C queued in that order, Undo runs on C, then B, then A.
            var queueArray = new NotificationBaseArgs[events.Count];
            events.CopyTo( queueArray, 0 );

            // Iterate the array backwards because most of the times the
            // next value depends on the previously changed value
            // we have thus to undo the array backwards
            for ( var i = queueArray.Length - 1; i >= 0; i-- ) {
                var args = queueArray[i];
                args.Undo();
            }
        }

        private static Queue<NotificationBaseArgs> GetListUpdates( string strTransactionId ) {
            lock ( m_sync ) {
                if ( m_listUpdates.ContainsKey( strTransactionId ) ) {
                    return m_listUpdates[strTransactionId];
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the transaction identifier from non-public members of the Enlistment by
        /// reflection, following InternalEnlistment, Transaction, TransactionTraceId and then
        /// TransactionIdentifier. Any failure along the way is logged and string.Empty is returned.
        /// </summary>
        private static string GetTransactionId( Enlistment enlistment ) {
            var id = string.Empty;
            try {
                var internalEnlistment = enlistment.GetType().GetProperty( "InternalEnlistment", BindingFlags.Instance | BindingFlags.NonPublic );
                var internalEnlistmentValue = internalEnlistment.GetValue( enlistment, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null );
                var internalEnlistmentProperty = internalEnlistment.PropertyType.GetProperty( "Transaction", BindingFlags.Instance | BindingFlags.NonPublic );
                var internalEnlistmentPropertyValue = internalEnlistmentProperty.GetValue( internalEnlistmentValue, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null );
                var traceIds = internalEnlistmentProperty.PropertyType.GetProperty( "TransactionTraceId", BindingFlags.Instance | BindingFlags.NonPublic );
                var traceIdsValue = traceIds.GetValue( internalEnlistmentPropertyValue, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null );
                var identifier = traceIds.PropertyType.GetProperty( "TransactionIdentifier", BindingFlags.Instance | BindingFlags.Public );
                var identifierValue = identifier.GetValue( traceIdsValue, BindingFlags.Public | BindingFlags.GetProperty, null, null, null );
                id = identifierValue.ToString();
                Logger.DoLog( "GetTransactionId({0})", id );
            }
            catch ( Exception ex ) {
                Logger.DoLog( "GetTransactionId()", Logger.LogLevel.Error, ex );
            }
            return id;
        }

        #region IEnlistmentNotification Members

        public void Prepare( PreparingEnlistment preparingEnlistment ) {
            // Votes prepared without checks, since the queued notifications need no work before
            // commit.
            preparingEnlistment.Prepared();
        }

        public void Commit( Enlistment enlistment ) {
            Logger.DoLog( "Commit() starting" );
            var strTransactionId = GetTransactionId( enlistment );
            lock ( m_sync ) {
                // On commit the notifications stand, so the queue is dropped without undoing
                // anything.
                m_listUpdates.Remove( strTransactionId );
            }
            enlistment.Done();
            Logger.DoLog( "Commit() finished" );
        }

        public void Rollback( Enlistment enlistment ) {
            Logger.DoLog( "Rollback() starting" );
            var strTransactionId = GetTransactionId( enlistment );
            lock ( m_sync ) {
                try {
                    Logger.DoLog( "Rollback ({0})", strTransactionId );
                    // Undo errors are logged and swallowed, so the entry is still removed in
                    // finally and the enlistment is still marked done.
                    Aborted( strTransactionId );
                }
                catch ( Exception ex ) {
                    Logger.DoLog( "Rollback()", Logger.LogLevel.Error, ex );
                }
                finally {
                    m_listUpdates.Remove( strTransactionId );
                }

            }
            // Runs after the lock is released; Done then acknowledges the rollback to the
            // transaction manager.
            Session.CurrentSession.FireLocalTransactionAborted();
            enlistment.Done();
            Logger.DoLog( "Rollback() finished" );
        }

        public void InDoubt( Enlistment enlistment ) {
            enlistment.Done();
        }

        #endregion
    }
}
