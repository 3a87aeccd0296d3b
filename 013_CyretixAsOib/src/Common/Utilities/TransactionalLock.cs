/*
 * Serializes work between System.Transactions transactions: the first transaction to call Lock
 * becomes the owner, and later transactions queue in FIFO order and block on their own event until
 * Unlock hands ownership to the head of the queue. A transaction that completes while still queued
 * removes its own entry and wakes its waiter, which then finds it is not the owner and throws. The
 * queue and the owner are guarded by a monitor on the instance itself.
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
        /// Waiters in arrival order, each with its transaction (possibly null) and the event that
        /// releases it; read and changed only under lock(this).
        /// </summary>
        private readonly LinkedList<KeyValuePair<Transaction, ManualResetEvent>> m_PendingTransactions = new LinkedList<KeyValuePair<Transaction, ManualResetEvent>>();

        private Transaction m_OwningTransaction;

        private Transaction OwningTransaction
        {
            get
            {
                lock (this)
                    return m_OwningTransaction;
            }
            set
            {
                lock (this)
                    m_OwningTransaction = value;
            }
        }

        public bool Locked => this.OwningTransaction != null;

        /// <summary>
        /// Uses the ambient transaction; with no ambient transaction and a free lock this returns
        /// without taking ownership.
        /// </summary>
        public void Lock()
        {
            this.Lock(Transaction.Current);
        }

        private void Lock(Transaction transaction)
        {
            Monitor.Enter(this);
            if (this.OwningTransaction == null)
            {
                if (transaction == null)
                {
                    Monitor.Exit(this);
                    return;
                }
                this.OwningTransaction = transaction;
                Monitor.Exit(this);
                return;
            }
            if (this.OwningTransaction == transaction)
            {
                Monitor.Exit(this);
                return;
            }
            // Waiting path: the TransactionCompleted handler dequeues this entry and signals the
            // event, so a waiter whose transaction ends early does not block forever. The monitor
            // is released before WaitOne so Unlock can run.
            ManualResetEvent manualEvent = new ManualResetEvent(false);
            KeyValuePair<Transaction, ManualResetEvent> pair = new KeyValuePair<Transaction, ManualResetEvent>(transaction, manualEvent);
            m_PendingTransactions.AddLast(pair);
            if (transaction != null)
                transaction.TransactionCompleted += (a, b) =>
                    {
                        lock (this)
                            m_PendingTransactions.Remove(pair);
                        lock (manualEvent)
                            if (!manualEvent.SafeWaitHandle.IsClosed)
                                manualEvent.Set();
                    };
            Monitor.Exit(this);
            manualEvent.WaitOne();
            // Closing under lock(manualEvent) pairs with the IsClosed checks in the handler and in
            // Unlock, so Set only runs on an open handle.
            lock (manualEvent)
                manualEvent.Close();
            // A waiter woken by its own transaction completing does not hold the lock.
            if (transaction != null && this.OwningTransaction != transaction)
                throw new TransactionException("The transaction completed before the lock was acquired.");
        }

        /// <summary>
        /// Clears the owner, then hands ownership to the first queued waiter by calling Lock for it
        /// while still holding the reentrant monitor, and finally signals it. For a waiter queued
        /// with a null transaction, Lock(null) leaves the owner null, so that waiter just wakes.
        /// </summary>
        public void Unlock()
        {
            lock (this)
            {
                this.OwningTransaction = null;

                LinkedListNode<KeyValuePair<Transaction, ManualResetEvent>> pendingTransaction = null;
                if (m_PendingTransactions.Count > 0)
                {
                    pendingTransaction = m_PendingTransactions.First;
                    m_PendingTransactions.RemoveFirst();
                }

                if (pendingTransaction != null)
                {
                    Transaction transaction = pendingTransaction.Value.Key;
                    ManualResetEvent manualEvent = pendingTransaction.Value.Value;
                    this.Lock(transaction);
                    lock (manualEvent)
                    {
                        if (!manualEvent.SafeWaitHandle.IsClosed)
                            manualEvent.Set();
                    }
                }
            }
        }
    }
}
