using System.Collections.Generic;
using System.Transactions;

namespace Cyretix.As.Oib.Common.Utilities
{
	/// <summary>
	/// Serializes callers by Transaction. A transaction that already owns the lock re-enters
	/// without blocking. A null transaction never becomes the owner.
	/// </summary>
	[System.Serializable]
	public class TransactionalLock
	{
		#region members

		/// <summary>
		/// Waiters in arrival order. An entry leaves the queue when Unlock hands it ownership, or
		/// when its own transaction completes.
		/// </summary>
		readonly LinkedList<KeyValuePair<Transaction, System.Threading.ManualResetEvent>> m_PendingTransactions =
			new LinkedList<KeyValuePair<Transaction, System.Threading.ManualResetEvent>>();

		/// <summary>
		/// The Transaction object which owns the lock, or Nothing if the lock is not owned by any 
		/// transaction.
		/// </summary>
		Transaction m_OwningTransaction;

		/// <summary>
		/// The Transaction object which owns the lock, or Nothing if the lock is not owned by any 
		/// transaction.
		/// </summary>
		private Transaction OwningTransaction
		{
			get
			{
				lock (this)
				{
					return this.m_OwningTransaction;
				}
			}
			set
			{
				lock (this)
				{
					this.m_OwningTransaction = value;
				}
			}
		}

		#endregion

		#region properties

		/// <summary>
		/// Indicates whether or not the TransactionalLock is currently locked.
		/// </summary>
		public bool Locked
		{
			get { return this.OwningTransaction != null; }
		}

		#endregion

		#region public methods

		/// <summary>
		/// Attempts to lock the object using the context of the current Transaction.  This call will block
		/// if the lock has already been acquired by another transaction, until the other transaction has 
		/// completed.  If the TransactionalLock is not currently locked, the calling transaction's context 
		/// is saved and is not allowed to lock the object again until the lock is released.  If there is no 
		/// transaction, a lock may be acquired, but is not guaranteed to be thread-safe.
		/// </summary>
		public void Lock()
		{
			this.Lock(Transaction.Current);
		}
		#endregion

		#region private methods

		/// <summary>
		/// Attempts to lock the object using the context of the specified Transaction.  This call will block
		/// if the lock has already been acquired by another transaction, until the other transaction has 
		/// completed.  If the TransactionalLock is not currently locked, the specified transaction's context is 
		/// saved and is not allowed to lock the object again until the lock is released.  
		/// </summary>
		/// <param name="transaction">the transaction from which to obtain the lock</param>
		private void Lock(Transaction transaction)
		{
			// The owner check and the enqueue must happen under one monitor hold, so no Unlock can
			// slip in between them.
			System.Threading.Monitor.Enter(this);

			// if there is no owner, use this transaction as owner and exit
			if ( this.OwningTransaction == null)
			{
				// a null transaction is a single threaded mode, no owner is recorded
				if (transaction == null)
				{
					System.Threading.Monitor.Exit(this);
					return;
				}

				this.OwningTransaction = transaction;
				System.Threading.Monitor.Exit(this);
				return;
			}

			// check for reentrancy to prevent deadlocks -- exit if the caller is reentrant
			if (this.OwningTransaction == transaction)
			{
				System.Threading.Monitor.Exit(this);
				return;
			}

			// this must be a different caller, enter the pending list and wait
			System.Threading.ManualResetEvent manualEvent = new System.Threading.ManualResetEvent(false);
			KeyValuePair<Transaction, System.Threading.ManualResetEvent> pair = new KeyValuePair<Transaction, System.Threading.ManualResetEvent>(transaction, manualEvent);
			this.m_PendingTransactions.AddLast(pair);

			if (transaction != null)
			{
				// A waiter whose transaction commits or aborts is removed and woken without
				// becoming the owner.
				transaction.TransactionCompleted +=
					delegate
					{
						lock (this)
						{
							this.m_PendingTransactions.Remove(pair);
						}
						lock (manualEvent)
						{
							// Both the setter and the waiter lock the event. This keeps Set from
							// ever touching a handle the waiter has already closed.
							if (!manualEvent.SafeWaitHandle.IsClosed)
							{
								manualEvent.Set();
							}
						}
					};
			}

			// Release the lock before waiting, otherwise this will deadlock.
			System.Threading.Monitor.Exit(this);
			// this will be closed and signaled later, specifically under the manualEvent's lock
			manualEvent.WaitOne();
			// once we're signaled, we destroy the event under the event's lock
			lock (manualEvent)
			{
				manualEvent.Close();
			}

			// a waiter woken by its own transaction completing does not hold the lock
			if (transaction != null && this.OwningTransaction != transaction)
			{
				throw new TransactionException("The transaction completed before the lock was acquired.");
			}
		}

		/// <summary>
		/// Unlocks the object.  When the lock is released, any transaction which is awaiting the lock is 
		/// signalled in an undetermined order.
		/// </summary>
		public void Unlock()
		{

			lock (this)
			{
				// free up the object
				this.OwningTransaction = null;

				System.Collections.Generic.LinkedListNode<KeyValuePair<Transaction, System.Threading.ManualResetEvent>> top = null;

				// Let the next transaction in line continue
				if (this.m_PendingTransactions.Count > 0)
				{
					top = this.m_PendingTransactions.First;
					// The first queued waiter is taken.
					this.m_PendingTransactions.RemoveFirst();
				}

				if (top != null)
				{
					Transaction topTran = top.Value.Key;
					System.Threading.ManualResetEvent topEvent = top.Value.Value;

					// set the lock so it can't be grabbed
					this.Lock(topTran);

					lock (topEvent)
					{
						if (!topEvent.SafeWaitHandle.IsClosed)
						{
							topEvent.Set();
						}
					}
				}
			}
		}
		#endregion
	}
}
