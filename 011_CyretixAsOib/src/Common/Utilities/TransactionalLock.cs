/*
 * Gives exclusive ownership to one System.Transactions transaction at a time and queues other
 * callers first-in first-out, each blocked on its own ManualResetEvent. Unlock clears the owner
 * and hands ownership directly to the head of the queue before waking it. A queued transaction
 * that completes first removes itself from the queue and wakes its waiter, which then throws. The
 * monitor on this instance guards both the owner and the queue.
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

        private readonly LinkedList<KeyValuePair<Transaction, ManualResetEvent>> m_PendingTransactions = new LinkedList<KeyValuePair<Transaction, ManualResetEvent>>();

        private Transaction m_OwningTransaction;

        private Transaction OwningTransaction
        {
            get
            {
                lock (this)
                {
                    return m_OwningTransaction;
                }
            }
            set
            {
                lock (this)
                {
                    m_OwningTransaction = value;
                }
            }
        }

        public bool Locked => OwningTransaction != null;

        public void Lock()
        {
            Lock(Transaction.Current);
        }

        /// <summary>
        /// Monitor.Enter is used instead of lock so the monitor can be released before WaitOne
        /// blocks, and each branch calls Exit exactly once. A call from the transaction that
        /// already owns the lock returns at once, so ownership is reentrant.
        /// </summary>
        private void Lock(Transaction transaction)
        {
	        ManualResetEvent manualEvent;
						System.Threading.Monitor.Enter((this));	        
            if (OwningTransaction == null)
            {
							// A null transaction takes nothing, and Locked stays false.
							if (transaction == null)
							{
							System.Threading.Monitor.Exit((this));
							}
							else
							{
                OwningTransaction = transaction;
							System.Threading.Monitor.Exit((this));
							}
						}
						else if (OwningTransaction == transaction)
						{
							System.Threading.Monitor.Exit((this));
						}
						else
						{
	          // A null transaction is queued too. Only Unlock can wake it, and it never becomes
	          // owner.
	          manualEvent = new ManualResetEvent(initialState: false);

	          KeyValuePair<Transaction, ManualResetEvent> pair = new KeyValuePair<Transaction, ManualResetEvent>(transaction, manualEvent);
	          m_PendingTransactions.AddLast(pair);
            if (transaction != null)
            {
                transaction.TransactionCompleted += delegate
                {
                    lock (this)
                    {
                        m_PendingTransactions.Remove(pair);
                    }
                    // Set runs under the event's own lock and only while the handle is open,
                    // because the woken waiter closes the event under that same lock.
                    lock (manualEvent)
                    {
                        if (!manualEvent.SafeWaitHandle.IsClosed)
                        {
                            manualEvent.Set();
                        }
                    }
                };
            }

						System.Threading.Monitor.Exit((this));

						manualEvent.WaitOne();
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
          }

        public void Unlock()
        {
            lock (this)
            {
                OwningTransaction = null;
                LinkedListNode<KeyValuePair<Transaction, ManualResetEvent>> node = null;
                if (m_PendingTransactions.Count > 0)
                {
                    node = m_PendingTransactions.First;
                    m_PendingTransactions.RemoveFirst();
                }
                if (node != null)
                {
                    Transaction key = node.Value.Key;
                    ManualResetEvent value = node.Value.Value;
                    // Lock runs while this monitor is still held. With the owner just cleared, it
                    // records the head transaction as owner before that transaction's event is
                    // set, so no other caller can take the lock in between.
                    Lock(key);
                    lock (value)
                    {
                        if (!value.SafeWaitHandle.IsClosed)
                        {
                            value.Set();
                        }
                    }
                }
            }
        }
    }
}
