using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches
{
    /// <summary>
    /// Enlisted as a volatile resource manager, so it only joins transactions that are already
    /// running. One shared instance serves every transaction, and the state for each transaction is
    /// kept in ListUpdates under its id.
    /// </summary>
    internal class TransactionCache : IEnlistmentNotification
    {
        /// <summary>
        /// Maps a transaction's LocalIdentifier to the updates made under it, in the order they
        /// were made. Entries are only added while a transaction is current, and are removed on
        /// commit or rollback.
        /// </summary>
        private static readonly Dictionary<string, Queue<NotificationBaseArgs>> ListUpdates = new Dictionary<string, Queue<NotificationBaseArgs>>();
        private static readonly object LockObject = new object();

        private static readonly TransactionCache TheInstance = new TransactionCache();


        /// <summary>
        /// Returns true of a transaction is currently active on the current thread.
        /// </summary>
        internal static bool CurrentTransactionRunning
        {
            get
            {
                Transaction currentTransaction = Transaction.Current;
                bool isLocalTransaction;
                if (currentTransaction != null)
                {
                    Logger.DoLog("Local ID: \"" + currentTransaction.TransactionInformation.LocalIdentifier + "\" Distributed ID: \"" +
                                 currentTransaction.TransactionInformation.DistributedIdentifier + "\"");

                    lock (LockObject)
                    {
                        // Only reports true once this cache has recorded an update for the
                        // transaction, not merely when an ambient transaction exists.
                        isLocalTransaction = ListUpdates.ContainsKey(GetTransactionIdString(currentTransaction));
                    }

                }
                else
                {
                    // we are operating outside a transaction
                    return false;
                }
            
                return isLocalTransaction;
            }
        }


        /// <summary>
        /// Creates a new TransactionScope that participates in the current train of events. If there is not
        /// an existing transaction then a new one is created.
        /// </summary>
        /// <returns></returns>
        internal static TransactionScope CreateNewScope()
        {
            // Required joins the ambient transaction if there is one and otherwise starts a new
            // one. The ten minute timeout applies only when a new transaction is created.
            return new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(10));
        }

        internal static string GetCurrentTransactionId()
        {
            Transaction currentTransaction = Transaction.Current;
            return currentTransaction != null ? GetTransactionIdString(currentTransaction) : null;
        }

        internal static void AddListUpdate(NotificationBaseArgs pack)
        {
            // With no ambient transaction this id is null. Dictionary lookups and adds with a null
            // key throw ArgumentNullException, so callers must run inside a transaction.
            string currentId = GetCurrentTransactionId();

            Queue<NotificationBaseArgs> listUpdates = GetListUpdates(currentId);

            if (listUpdates == null)
            {
                Logger.DoLog("AddListUpdate: creating new list for ID: \"" + currentId + "\"");
                // Enlisting has to happen before the queue is added. AddTransactionEvent only
                // enlists while no queue exists for the id, so doing it afterwards would skip
                // enlistment and no rollback would ever undo these updates.
                AddTransactionEvent();

               listUpdates = new Queue<NotificationBaseArgs>();

                // add a new notification object to maintain state - but only if a current transaction exists - since this is required to call Undo
                lock (LockObject)
                {
                    // The lookup above and this Add hold the lock separately. Two threads in the
                    // same transaction could both see null here, and the second Add would throw on
                    // the duplicate key.
                    ListUpdates.Add(currentId, listUpdates);
                }
            }

            // add the pack to the queue of updates
            listUpdates.Enqueue(pack);
        }


        /// <summary>
        /// Returns the string value of the LocalIdentifier property of a transaction. This is unique for all currently active
        /// transactions.
        /// </summary>
        /// <returns></returns>
        private static string GetTransactionIdString(Transaction transaction)
        {
            // The same string must be produced again from the Enlistment in GetTransactionId. If
            // the two ids differ, commit and rollback will not find the queue.
            return transaction.TransactionInformation.LocalIdentifier;
        }

        private static void AddTransactionEvent()
        {
            string transactionId = GetCurrentTransactionId();
            Logger.DoLog("AddTransactionEvent: ID:" + transactionId);

            // don't add if there is already an event associated with this transaction
            if (GetListUpdates(transactionId) == null)
            {
                // we are to be called if/when the transaction fails
                // we need to remove this object from the list when done (flag as committed) - pass our cookie (id) for later fetch and finalization of transaction
                Transaction.Current.EnlistVolatile(TheInstance, EnlistmentOptions.None);
            }
        }

        // this causes this proxies ICache implementation to undo any changes it may have made this entire train of events
        private static void Aborted(string strTransactionId)
        {
            Queue<NotificationBaseArgs> listUpdates = GetListUpdates(strTransactionId);
            // Copying the queue into an array lets the loop walk it backwards. Undoing from the
            // newest update to the oldest means each Undo sees the state its own change left
            // behind.
            NotificationBaseArgs[] updates = new NotificationBaseArgs[listUpdates.Count];
            listUpdates.CopyTo(updates, 0);
            // undo updates in reverse order that they were added
            for (int i = updates.Length - 1; i >= 0; i--)
                updates[i].Undo();
        }

        private static Queue<NotificationBaseArgs> GetListUpdates(string strTransactionId)
        {
            lock (LockObject)
            {
                return ListUpdates.ContainsKey(strTransactionId) ? ListUpdates[strTransactionId] : null;
            }
        }

        private static string GetTransactionId(Enlistment enlistment)
        {
            string strId = string.Empty;
            try
            {
                // Enlistment exposes no transaction id, so non-public framework members are read
                // by reflection:
                // InternalEnlistment.Transaction.TransactionTraceId.TransactionIdentifier. If any
                // member is missing the result stays empty, the lookup finds nothing, and no undo
                // happens.
                PropertyInfo piEnlistment = enlistment.GetType().GetProperty("InternalEnlistment", BindingFlags.Instance | BindingFlags.NonPublic);
                if (piEnlistment != null)
                {
                    // If the reflected chain returns null at any step, the next GetValue or
                    // ToString throws. The catch below turns that into an empty id.
                    object internalEnlistment = piEnlistment.GetValue(enlistment, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);
                    PropertyInfo piTransaction = piEnlistment.PropertyType.GetProperty("Transaction", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (piTransaction != null)
                    {
                        object transaction = piTransaction.GetValue(internalEnlistment, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);
                        PropertyInfo piTraceId = piTransaction.PropertyType.GetProperty("TransactionTraceId", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (piTraceId != null)
                        {
                            object traceId = piTraceId.GetValue(transaction, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);
                            PropertyInfo piTransactionIdentifier = piTraceId.PropertyType.GetProperty("TransactionIdentifier", BindingFlags.Instance | BindingFlags.Public);
                            if (piTransactionIdentifier != null)
                            {
                                strId = piTransactionIdentifier.GetValue(traceId, BindingFlags.Public | BindingFlags.GetProperty, null, null, null).ToString();
                            }
                        }
                    }
                }

                Logger.DoLog("GetTransactionId({0})", strId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GetTransactionId()", Logger.LogLevel.Error, ex);
            }

            return strId;
        }
        #region IEnlistmentNotification Members

        /// <summary>
        /// This participant has no work of its own to vote on, so it always votes prepared.
        /// </summary>
        public void Prepare(PreparingEnlistment preparingEnlistment)
        {
            preparingEnlistment.Prepared();
        }

        public void Commit(Enlistment enlistment)
        {
            Logger.DoLog("Commit() starting");
            string strId = GetTransactionId(enlistment);
            lock (LockObject)
            {
                // Removing the queue on commit keeps the static dictionary from growing without
                // bound. An empty id simply removes nothing.
                ListUpdates.Remove(strId);
            }

            enlistment.Done();
            Logger.DoLog("Commit() finished");
        }

        public void Rollback(Enlistment enlistment)
        {
            Logger.DoLog("Rollback() starting");
            string strId = GetTransactionId(enlistment);

            // Aborted runs while the lock is held, so Undo implementations must not call back into
            // code that takes this lock on another thread.
            lock (LockObject)
            {
                try
                {
                    Logger.DoLog("Rollback ({0})", strId);
                    // If GetTransactionId failed, Aborted hits a null queue and throws. The catch
                    // logs it, and finally still removes the entry.
                    Aborted(strId);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Rollback()", Logger.LogLevel.Error, ex);
                }
                finally
                {
                    ListUpdates.Remove(strId);
                }
            }

            // Listeners are notified only after the undo has run and the entry has been removed.
            Session.CurrentSession.FireLocalTransactionAborted();

            // Done must be called on every path, or the transaction manager keeps waiting on this
            // enlistment.
            enlistment.Done();
            Logger.DoLog("Rollback() finished");
        }

        public void InDoubt(Enlistment enlistment)
        {
            // No undo runs when the outcome is unknown, and the queued updates stay in the
            // dictionary.
            enlistment.Done();
        }

        #endregion

    }
}
