namespace Cyretix.As.Oib.Common.Utilities
{
	#region Using directives.

	using System;
	using System.Transactions;
	using System.Collections.Generic;
	using System.Threading;

	#endregion



	#region Transactional Lock Class
	/// <summary>
	/// This class is a transactional lock.
	/// The thread that calls this class will be blocked if another transaction is using the resource
	/// and resume once the other transaction has finished.
	/// </summary>
	[Serializable()]
	public class TransactionalLock
	{
		#region Properties

		/// <summary>
		/// The queue with the pending transactions.
		/// </summary>
		private readonly LinkedList<KeyValuePair<Transaction, ManualResetEvent>> m_PendingTransactions =
			new LinkedList<KeyValuePair<Transaction, ManualResetEvent>>();

		/// <summary>
		/// This property will indicate what transaction has the lock on this resource,
		/// </summary>
		private Transaction OwningTransaction
		{
			get
			{
				// Monitor is reentrant, so this nested lock also works while Lock or Unlock
				// already holds the monitor.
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
		private Transaction m_OwningTransaction;

		/// <summary>
		/// This property will indicate whether the lock is acquired.
		/// </summary>
		public bool Locked
		{
			get
			{
				return OwningTransaction != null;
			}
		}

		#endregion

		#region Public Methods

		public void Lock()
		{
			// Outside an ambient transaction this passes null. Nothing happens while the lock is
			// free, but if another transaction owns it the call waits, and only Unlock can wake it
			// because a null entry gets no completion handler.
			Lock(Transaction.Current);
		}

		#endregion

        #region Private Methods

		/// <summary>
		/// This method locks the resource. It will block if the resource is not available.
		/// </summary>
		/// <param name="transaction"> The instance of the transaction locking on to the resource. </param>
		private void Lock(Transaction transaction)
		{
			Monitor.Enter(this);
			if (OwningTransaction == null)
			{
				if (transaction == null)
				{
					// It's an no-op, we are not in a transaction.
					Monitor.Exit(this);
				}
				else
				{
					OwningTransaction = transaction;
					Monitor.Exit(this);
				}
			}
			else
			{
                // The owning transaction may call Lock again without blocking.
                if (OwningTransaction == transaction)
				{
					Monitor.Exit(this);
				}
				else
				{
					// We are in a completely different transaction than the one that locks this object.
					// We are going to lock down the thread, but put in a continuation for this transaction.
                    ManualResetEvent manualEvent = new ManualResetEvent(false);
					KeyValuePair<Transaction, ManualResetEvent> transactionSignal = new KeyValuePair<Transaction, ManualResetEvent>(transaction, manualEvent);
					// Waiters queue in arrival order; Unlock wakes them first in, first out.
					m_PendingTransactions.AddLast(transactionSignal);
					if (transaction != null)
					{
						// Setup a continuation to Unlock.
						transaction.TransactionCompleted += delegate(object sender, TransactionEventArgs args)
						{
							// When a waiting transaction completes, it leaves the queue and its
							// thread wakes without becoming owner.
							lock(this)
							{
								m_PendingTransactions.Remove(transactionSignal);
							}

							// Locking the event pairs with the Close below, so Set never runs on a
							// closed handle.
							lock (manualEvent)
							{
								if (!manualEvent.SafeWaitHandle.IsClosed)
								{
									manualEvent.Set();
								}
							}
                        };
					}

					// Since this is called within the transaction, 
					// if the parent tx rolls back the event will be signaled,
					// Lock throws, and finally the call will be 
					// just not executed.
					Monitor.Exit(this);
					// Waits with no timeout.
					manualEvent.WaitOne();

					
					// Clean up.
					lock(manualEvent)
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
		}


		/// <summary>
		/// This method unlocks the resource.
		/// </summary>
		public void Unlock()
		{
			lock (this)
			{
				OwningTransaction = null;

				// Found and wake the first available.
				LinkedListNode<KeyValuePair<Transaction, ManualResetEvent>> listNode = null;
				if (m_PendingTransactions.Count > 0)
				{
					listNode = m_PendingTransactions.First;
					m_PendingTransactions.RemoveFirst();
				}

				if (listNode != null)
				{
					// Ownership passes to the first waiter before it is woken; OwningTransaction
					// is null here, so Lock just records it. With A owning and B then C waiting,
					// Unlock makes B the owner and leaves C queued.
					Transaction nextTransaction = listNode.Value.Key;
					ManualResetEvent nextEvent = listNode.Value.Value;

					// Next wake next transaction will lock the object.
					Lock(nextTransaction);

					lock (nextEvent)
					{
						if (!nextEvent.SafeWaitHandle.IsClosed)
						{
							nextEvent.Set();
						}
					}
				}
			}
		}

		#endregion
	}
	#endregion
}
