/*
 * Makes transactions take turns holding a lock: at most one System.Transactions transaction owns
 * it, and callers from other transactions wait in arrival order until Unlock passes ownership on.
 * Ownership is tied to the transaction, not the thread, so a second Lock call in the owning
 * transaction returns at once. The owner field and the queue are both guarded by the instance
 * monitor.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;

namespace Cyretix.As.Oib.Common.Utilities
{
    [Serializable]
    public class TransactionalLock
    {

        /// <summary>
        /// Both accessors take the instance monitor; Lock and Unlock already hold it when they call
        /// these, and Monitor lets them re-enter.
        /// </summary>
        private System.Transactions.Transaction OwningTransaction {
            get {
                lock (this) {
                    return m_OwningTransaction;
                }
            }
            set {
                lock (this) {
                    m_OwningTransaction = value;
                }
            }
        }

        private System.Transactions.Transaction m_OwningTransaction;

        public bool Locked {
            get { return (OwningTransaction != null); }
        }

        /// <summary>
        /// Waiters in arrival order, each with the event it blocks on; Unlock removes the front
        /// entry, and a waiter's TransactionCompleted handler removes its own entry.
        /// </summary>
        private readonly LinkedList<KeyValuePair<System.Transactions.Transaction, System.Threading.ManualResetEvent>> m_PendingTransactions = new LinkedList<KeyValuePair<System.Transactions.Transaction, System.Threading.ManualResetEvent>>();

        public void Lock()
        {
            Lock(System.Transactions.Transaction.Current);
        }

        /// <summary>
        /// With no owner, a non-null transaction becomes the owner and a null one returns without
        /// locking. Any caller other than the owner is queued and blocks, including one with no
        /// transaction.
        /// </summary>
        private void Lock(System.Transactions.Transaction transaction)
        {
            System.Threading.Monitor.Enter(this);
            if ((OwningTransaction == null))
            {
                if ((transaction == null))
                {
                    System.Threading.Monitor.Exit(this);
                    return;
                }
                else
                {
                    OwningTransaction = transaction;
                    System.Threading.Monitor.Exit(this);
                    return;
                }
            }
            else if ((OwningTransaction == transaction))
            {
                System.Threading.Monitor.Exit(this);
                return;
            }
            System.Threading.ManualResetEvent manualEvent = new System.Threading.ManualResetEvent(false);
            System.Collections.Generic.KeyValuePair<System.Transactions.Transaction, System.Threading.ManualResetEvent> pair = new KeyValuePair<System.Transactions.Transaction, System.Threading.ManualResetEvent>(transaction, manualEvent);
            m_PendingTransactions.AddLast(pair);
            if ((transaction != null))
            {
                // If the transaction completes while still queued, the entry is dropped so Unlock
                // cannot pick it, and the waiter is woken.
                transaction.TransactionCompleted += new System.Transactions.TransactionCompletedEventHandler((object a, System.Transactions.TransactionEventArgs b) => {
                    lock (this) {
                        m_PendingTransactions.Remove(pair);
                    }
                    // Set and Close both run under the event's lock behind an IsClosed check,
                    // because Unlock and this handler can each signal the same event.
                    lock (manualEvent) {
                        if (!manualEvent.SafeWaitHandle.IsClosed) {
                            manualEvent.Set();
                        }
                    }
                });
            }
            // The monitor is released before waiting so that Unlock can run and hand over
            // ownership.
            System.Threading.Monitor.Exit(this);
            manualEvent.WaitOne();
            lock (manualEvent) {
                manualEvent.Close();
            }
            // A waiter woken by its own transaction completing does not hold the lock.
            if ((transaction != null) && (OwningTransaction != transaction))
            {
                throw new System.Transactions.TransactionException("The transaction completed before the lock was acquired.");
            }
        }

        /// <summary>
        /// Example: owner A with queue [B, C]: Unlock clears A, takes B off the front and calls
        /// Lock(B) while still holding the monitor, so B becomes owner without blocking, then wakes
        /// B, leaving [C].
        /// </summary>
        public void Unlock()
        {
            lock (this) {
                OwningTransaction = null;
                System.Collections.Generic.LinkedListNode<System.Collections.Generic.KeyValuePair<System.Transactions.Transaction, System.Threading.ManualResetEvent>> node = null;
                if ((m_PendingTransactions.Count > 0))
                {
                    node = m_PendingTransactions.First;
                    m_PendingTransactions.RemoveFirst();
                }
                if ((node != null))
                {
                    System.Collections.Generic.KeyValuePair<System.Transactions.Transaction, System.Threading.ManualResetEvent> pair = node.Value;
                    System.Transactions.Transaction transaction = pair.Key;
                    pair = node.Value;
                    System.Threading.ManualResetEvent manualEvent = pair.Value;
                    Lock(transaction);
                    lock (manualEvent) {
                        if (!manualEvent.SafeWaitHandle.IsClosed) {
                            manualEvent.Set();
                        }
                    }
                }
            }
        }

    }
}
