/*
 * Records change notifications per ambient System.Transactions transaction and reverts them if
 * that transaction rolls back. AddListUpdate files each notification in a queue keyed by the
 * current transaction's local identifier, and the first update for a transaction enlists the
 * single shared instance as a volatile resource manager so it gets the Prepare, Commit and
 * Rollback callbacks. Commit drops the queue, while Rollback calls Undo on the queued items newest
 * first, drops the queue and raises the session's local-aborted event. The dictionary is static
 * and shared by all threads, guarded by LockObject. AddListUpdate must run inside a transaction,
 * such as a scope from CreateNewScope, because it enlists on Transaction.Current.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Transactions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches
{
    /// <summary>
    /// One instance serves every transaction, because its callbacks use only static state and find
    /// the right queue from the enlistment.
    /// </summary>
    internal class TransactionCache : IEnlistmentNotification
    {
        /// <summary>
        /// Maps a transaction's local identifier to its notifications in the order they were added;
        /// an entry lives until Commit or Rollback removes it.
        /// </summary>
        private static readonly Dictionary<string, Queue<NotificationBaseArgs>> ListUpdates = new Dictionary<string, Queue<NotificationBaseArgs>>();
        private static readonly object LockObject = new object();
        private static readonly TransactionCache TheInstance = new TransactionCache();

        /// <summary>
        /// True only when an ambient transaction exists and has already queued at least one update.
        /// </summary>
        internal static bool CurrentTransactionRunning
        {
            get
            {
                Transaction tempTransaction = Transaction.Current;

                if (tempTransaction != null)
                {
                    Logger.DoLog("Local ID: \"" + tempTransaction.TransactionInformation.LocalIdentifier + "\" Distributed ID: \"" + tempTransaction.TransactionInformation.DistributedIdentifier + "\"");

                    lock (LockObject)
                    {
                        return ListUpdates.ContainsKey(GetTransactionIdString(tempTransaction));
                    }
                }

                return false;
            }
        }

        internal static TransactionScope CreateNewScope()
        {
            // Joins the ambient transaction if there is one, otherwise starts a new one, with a
            // ten-minute timeout.
            return new TransactionScope(TransactionScopeOption.Required, TimeSpan.FromMinutes(10));
        }

        /// <summary>
        /// Returns null outside a transaction, and the dictionary lookups reject a null key.
        /// </summary>
        internal static string GetCurrentTransactionId()
        {
            Transaction curTransaction = Transaction.Current;
            
            if (curTransaction != null)
            {
                return GetTransactionIdString(curTransaction);
            }

            return null;
        }

        internal static void AddListUpdate(NotificationBaseArgs pack)
        {
            string strTransactionId = GetCurrentTransactionId();
            Queue<NotificationBaseArgs> listUpdates = GetListUpdates(strTransactionId);

            // On the first update for this transaction, enlist before storing the queue, because
            // AddTransactionEvent enlists only while no queue exists for the ID and would skip
            // enlistment if the queue came first.
            if (listUpdates == null)
            {
                Logger.DoLog("AddListUpdate: creating new list for ID: \"" + strTransactionId + "\"");
                AddTransactionEvent();
                listUpdates = new Queue<NotificationBaseArgs>();

                lock (LockObject)
                {
                    ListUpdates.Add(strTransactionId, listUpdates);
                }
            }

            // The order of enqueueing is the order that Aborted reverses.
            listUpdates.Enqueue(pack);
        }

        private static string GetTransactionIdString(Transaction transaction)
        {
            // The local identifier is the key for every entry added by AddListUpdate.
            return transaction.TransactionInformation.LocalIdentifier;
        }

        private static void AddTransactionEvent()
        {
            string idString = GetCurrentTransactionId();

            Logger.DoLog("AddTransactionEvent: ID:" + idString);
            
            if (GetListUpdates(idString) == null)
            {
                Transaction.Current.EnlistVolatile(TheInstance, EnlistmentOptions.None);
            }
        }

        /// <summary>
        /// Example: with updates A, B, C queued, this calls Undo on C, then B, then A. With no
        /// queue for the ID, listUpdates is null and the call throws, which Rollback catches and
        /// logs.
        /// </summary>
        private static void Aborted(string strTransactionId)
        {
            Queue<NotificationBaseArgs> listUpdates = GetListUpdates(strTransactionId);

            //revert list of updates, item per item
            NotificationBaseArgs[] listArray = new NotificationBaseArgs[listUpdates.Count];
            // The copy keeps queue order, so index 0 is the oldest update and the loop below walks
            // from newest to oldest.
            listUpdates.CopyTo(listArray, 0);

            for (int i = listArray.Length - 1; i >= 0; i--)
            {
                listArray[i].Undo();
            }
        }

        private static Queue<NotificationBaseArgs> GetListUpdates(string strTransactionId)
        {
            lock (LockObject)
            {
                if (ListUpdates.ContainsKey(strTransactionId))
                {
                    return ListUpdates[strTransactionId];
                }
            }

            return null;
        }

        /// <summary>
        /// The public Enlistment type exposes no transaction, so this follows non-public members:
        /// InternalEnlistment, its Transaction, that transaction's TransactionTraceId, and its
        /// TransactionIdentifier. It returns an empty string if any member is missing; any
        /// exception is logged and not rethrown.
        /// </summary>
        private static string GetTransactionId(Enlistment enlistment)
        {
            string idString = string.Empty;

            try
            {
				// see http://stackoverflow.com/questions/1248719/how-can-i-get-the-enlistment-transaction-id-in-commit-of-ienlistmentnotification
            	PropertyInfo trxEnlistmentPropInfo = enlistment.GetType().GetProperty("InternalEnlistment", BindingFlags.NonPublic | BindingFlags.Instance);
				if (trxEnlistmentPropInfo != null)
				{
					object trxActualEnlistment = trxEnlistmentPropInfo.GetValue(enlistment, BindingFlags.GetProperty | BindingFlags.NonPublic, null, null, null);
					// Looked up on the declared type of InternalEnlistment, not on the runtime
					// type of the value just read.
					PropertyInfo internalTransaction = trxEnlistmentPropInfo.PropertyType.GetProperty("Transaction", BindingFlags.NonPublic | BindingFlags.Instance);
					if (internalTransaction != null)
					{
						object internalTransactio = internalTransaction.GetValue(trxActualEnlistment, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);
						PropertyInfo internalTransactionTraceId = internalTransaction.PropertyType.GetProperty("TransactionTraceId", BindingFlags.NonPublic | BindingFlags.Instance);
						if (internalTransactionTraceId != null)
						{
							object traceId = internalTransactionTraceId.GetValue(internalTransactio, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);
							PropertyInfo transactionId = internalTransactionTraceId.PropertyType.GetProperty("TransactionIdentifier", BindingFlags.Public | BindingFlags.Instance);
							if (transactionId != null)
							{
								idString = transactionId.GetValue(traceId, BindingFlags.Public | BindingFlags.GetProperty, null, null, null).ToString();
							}
						}
					}
				}

            	Logger.DoLog("GetTransactionId({0})", idString);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GetTransactionId()", Logger.LogLevel.Error, ex);
            }

            return idString;
        }

        #region IEnlistmentNotification Members

        /// <summary>
        /// Voting prepared every time means this enlistment never makes the transaction abort.
        /// </summary>
        public void Prepare(PreparingEnlistment preparingEnlistment)
        {
            //we currently always succeed in preparing
            preparingEnlistment.Prepared();
        }

        public void Commit(Enlistment enlistment)
        {
 			Logger.DoLog("Commit() starting");
            string idString = GetTransactionId(enlistment);

            lock (LockObject)
            {
                // Remove on a missing key does nothing, so an unmatched ID raises no error here.
                ListUpdates.Remove(idString);
            }

            enlistment.Done();
			Logger.DoLog("Commit() finished");
        }

        public void Rollback(Enlistment enlistment)
        {
			Logger.DoLog("Rollback() starting");
            string idString = GetTransactionId(enlistment);

            // The Undo calls run inside the lock, so lookups and adds on other threads wait until
            // the revert ends.
            lock (LockObject)
            {
                try
                {
                    Logger.DoLog("Rollback ({0})", idString);
                    Aborted(idString);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Rollback()", Logger.LogLevel.Error, ex);
                }
                finally
                {
                    // The entry is removed even if an Undo throws, and older updates after the one
                    // that failed are then not undone.
                    ListUpdates.Remove(idString);
                }
            }
            // Raised after the lock is released and the queue is gone.
            Session.CurrentSession.FireLocalTransactionAborted();

            enlistment.Done();
			Logger.DoLog("Rollback() finished");
        }

        /// <summary>
        /// Acknowledges only; nothing is undone or removed for an in-doubt outcome.
        /// </summary>
        public void InDoubt(Enlistment enlistment)
        {
            enlistment.Done();
        }

        #endregion
    }
}
