/*
 * Serializes work across System.Transactions transactions: one transaction owns the lock and
 * others wait in FIFO order until Unlock hands ownership to the next one. A waiter whose own
 * transaction completes first is removed from the queue and woken, and then throws.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Transactions;

namespace Cyretix.As.Oib.Common.Utilities
{
    [Serializable]
    public class TransactionalLock
    {
        /// <summary>
        /// FIFO queue of waiters, each with the event that releases it; guarded by lock(this).
        /// </summary>
        private readonly LinkedList<KeyValuePair<Transaction, ManualResetEvent>> m_PendingTransactions = new LinkedList<KeyValuePair<Transaction, ManualResetEvent>>();

        private Transaction m_OwningTransaction;

        private Transaction OwningTransaction
        {
            // Monitor is re-entrant, so these accessors also work when called inside Lock or
            // Unlock while the monitor is already held.
            get { lock (this) return m_OwningTransaction; }
            set { lock (this) m_OwningTransaction = value; }
        }

        public bool Locked { get { return OwningTransaction != null; } }

        public void Lock() { Lock(Transaction.Current); }

        /// <summary>
        /// With no transaction, an unowned lock is not taken at all. A queued caller returns either
        /// when Unlock hands it ownership, or throws when its transaction completes first. A null
        /// transaction is released only by Unlock.
        /// </summary>
        void Lock(Transaction transaction)
        {
            Monitor.Enter(this);

            if (OwningTransaction == null) 
            {
                if (transaction != null)
                {
                    OwningTransaction = transaction;
                }
                Monitor.Exit(this);
                return;
            }

            // Re-entry by the owning transaction returns at once, with no count, so one Unlock
            // releases it.
            if (OwningTransaction == transaction) 
            {
                Monitor.Exit(this);
                return; 
            }

            ManualResetEvent manualEvent = new ManualResetEvent(false);
            var pair = new KeyValuePair<Transaction, ManualResetEvent>(transaction, manualEvent);
            m_PendingTransactions.AddLast(pair);
            if (transaction != null)
            {
                // Dequeues and wakes the waiter when its transaction ends before ownership
                // arrives; the check after WaitOne then throws.
                transaction.TransactionCompleted += (a, b) =>
                {
                    lock (this) m_PendingTransactions.Remove(pair);
                    lock (manualEvent)
                    {
                        if (!manualEvent.SafeWaitHandle.IsClosed) manualEvent.Set();
                    }
                };
            }
            Monitor.Exit(this);
            manualEvent.WaitOne();
			// Closed under the event's own lock so the completion handler and Unlock test IsClosed
			// and Set without racing the close.
			lock (manualEvent)
			{
                manualEvent.Close();
			}
            // A waiter woken by its own transaction completing does not hold the lock.
            if (transaction != null && OwningTransaction != transaction)
            {
                throw new TransactionException("The transaction completed before the lock was acquired.");
            }
        }

        public void Unlock()
        {
            lock (this)
            {
                OwningTransaction = null;
                LinkedListNode<KeyValuePair<Transaction, ManualResetEvent>> first = null;
                if (m_PendingTransactions.Count > 0)
                {
                    first = m_PendingTransactions.First;
                    m_PendingTransactions.RemoveFirst();
                }
                if (first != null) 
                {
                    Transaction transaction = first.Value.Key;
                    ManualResetEvent manualEvent = first.Value.Value;
                    // The monitor is still held, so Lock re-enters it, finds no owner and makes
                    // the dequeued transaction the owner before its waiter is woken; a null
                    // transaction leaves the lock unowned.
                    Lock(transaction);
                    lock (manualEvent)
                    {
                        if (!manualEvent.SafeWaitHandle.IsClosed) manualEvent.Set();
                    }
                }
            }
        }
    }
}
