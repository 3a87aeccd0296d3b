using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Transactions;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Caches
{
	/// <summary>
	/// Tracks undoable notifications for each running transaction and enlists as a volatile
	/// resource so they can be undone on rollback. The dictionary is static and keyed by the
	/// transaction's local identifier, and every access to it goes through m_sync.
	/// </summary>
	internal class TransactionCache : IEnlistmentNotification
	{
		private static readonly Dictionary<string, Queue<NotificationBaseArgs>> m_listUpdates  = new Dictionary<string, Queue<NotificationBaseArgs>>();
		private static readonly object                                          m_sync         = new object();
		/// <summary>
		/// This one instance is enlisted in every transaction, so its callbacks hold no
		/// per-transaction state and must recover the ID from the enlistment.
		/// </summary>
		private static readonly TransactionCache                                TheInstance = new TransactionCache();


		/// <summary>
		/// True only when the ambient transaction already has cached updates, not merely when a
		/// transaction exists.
		/// </summary>
		internal static bool CurrentTransactionRunning
		{
            
			get
			{
				Transaction currentTransaction = Transaction.Current;
                if (currentTransaction != null)
				{
					Logger.DoLog("LocalID: \"" + currentTransaction.TransactionInformation.LocalIdentifier + "\" Distr ID: \"" + currentTransaction.TransactionInformation.DistributedIdentifier + "\"");

					lock (m_sync)
					{
						return m_listUpdates.ContainsKey(GetTransactionIdString(currentTransaction));
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Method to safely create a new TransactionScope, which also understands current transactions and creates new ones if needed
		/// </summary>
		/// <returns>a new scope</returns>
		internal static TransactionScope CreateNewScope( )
		{
			// Required joins an ambient transaction or starts one. The ten-minute timeout is still
			// capped by TransactionManager.MaximumTimeout.
			return new TransactionScope( TransactionScopeOption.Required, TimeSpan.FromMinutes( 10 ) );
		}

		/// <summary>
		/// Method to get the ID of the current transaction
		/// </summary>
		/// <returns>the local ID of the current transaction, or null if there is none</returns>
		internal static string GetCurrentTransactionId( )
		{
			Transaction currentTransaction = Transaction.Current;
			if ( currentTransaction != null )
			{
				return GetTransactionIdString( currentTransaction );
			}

			return null;
		}

		/// <summary>
		/// Method to add a notification to the caching queue for the current transaction.
		/// Will also automatically ensure that an IEnlistmentNotification handler is attached to the current
		/// transaction context
		/// </summary>
		/// <param name="pack">the notification object to cache</param>
		internal static void AddListUpdate( NotificationBaseArgs pack )
		{
			// Get the ID of the current transaction
			string strTransactionId = GetCurrentTransactionId( );

			// Check if we have already cached notifications from this transaction
			Queue<NotificationBaseArgs> listUpdate = GetListUpdates( strTransactionId );
			// Callers must be inside a transaction. With none, the ID is null and the dictionary
			// lookup in GetListUpdates throws ArgumentNullException.
			if ( listUpdate == null )
			{
				Logger.DoLog( "AddListUpdate: creating new list for ID: \"" + strTransactionId + "\"" );

				// Since this is a new transaction, go ahead and lock in the event handlers
				AddTransactionEvent( );

				// Create the new queue and link it to the transaction
				listUpdate = new Queue<NotificationBaseArgs>( );
				// The queue is added only after AddTransactionEvent, because that method skips
				// enlisting once a queue exists for the ID. With the steps reversed, the
				// transaction would never be enlisted and its updates never undone or removed.
				lock ( m_sync )
				{
					m_listUpdates.Add( strTransactionId, listUpdate );
				}
			}

			// Save the notification to the cache
			listUpdate.Enqueue( pack );
		}
        
		/// <summary>
		/// Internal method to convert a transaction to a consistent manner - in this case the local identifier
		/// </summary>
		/// <param name="transaction">the transaction to convert to an ID</param>
		/// <returns>the string ID of the transaction</returns>
		private static string GetTransactionIdString( Transaction transaction )
		{
			// This LocalIdentifier is the key for every entry, so Commit and Rollback must derive
			// the same string from the enlistment to find it.
			return transaction.TransactionInformation.LocalIdentifier;
		}

		/// <summary>
		/// Internal method to attach the handler object for the IEnlistmentNotification interface to the current
		/// transaction
		/// </summary>
		private static void AddTransactionEvent( )
		{
			// Get the current transaction
			string strTransactionId = GetCurrentTransactionId( );

			Logger.DoLog( "AddTransactionEvent: ID:" + strTransactionId );

			// Short circuit the calls if we have already subscribed
			if ( GetListUpdates( strTransactionId ) == null )
			{
				// Set the event handler to be the static instance of the event handler object
				// ReSharper disable once UnusedVariable
				Enlistment enlist = Transaction.Current.EnlistVolatile( TheInstance, EnlistmentOptions.None );
			}
		}

		/// <summary>
		/// Internal method to process all the cached updates on an aborting transaction
		/// </summary>
		/// <param name="strTransactionId">the current transaction to abort</param>
		private static void Aborted( string strTransactionId )
		{
			// Runs under m_sync from Rollback. GetListUpdates takes the same lock again, which
			// Monitor allows on the same thread. With no queue for the ID this throws, and
			// Rollback logs it.
			Queue<NotificationBaseArgs> listUpdate = GetListUpdates( strTransactionId );

			// Count our cached updates into a fixed array to process them in reverse order
			NotificationBaseArgs[] notificationUndoArray = new NotificationBaseArgs[listUpdate.Count];
			listUpdate.CopyTo( notificationUndoArray, 0 );

			// Reverse order loop, try to call Undo on each cached update
			for ( int i = notificationUndoArray.Length - 1; i >= 0; i-- )
			{
				// Newest first, so each Undo sees the state its own change left: updates A, B, C
				// are undone as C, B, A. An exception stops the loop at that item.
				notificationUndoArray[i].Undo( );
			}
		}

		/// <summary>
		/// Internal method to read all cached notifications for a transaction
		/// </summary>
		/// <param name="strTransactionId">the ID of the transaction to look up</param>
		/// <returns>a queue of notifications, or null if no transaction created yet</returns>
		private static Queue<NotificationBaseArgs> GetListUpdates(string strTransactionId)
		{
			lock ( m_sync )
			{
                Queue<NotificationBaseArgs> queue;
                if (m_listUpdates.TryGetValue(strTransactionId, out queue))
					return queue;
			}

		    return null;
		}

		/// <summary>
		/// Internal method to read the Transaction Id of the Enlistment.  Since the Enlistment does not expose 
		/// the Id of its transaction, we use Reflection to look at the internal members of the 
		/// Enlistment to extract the transaction ID.  It is a little hacky, but works.
		/// </summary>
		/// <param name="enlistment">the enlistment we are attempting to extract the transaction ID from</param>
		/// <returns>the TransactionIdentifier string associated with the passed in enlistment</returns>
		private static string GetTransactionId( Enlistment enlistment )
		{
			// Returned unchanged when any reflection step fails, and the failure is logged rather
			// than thrown.
			String transactionId = String.Empty;

			// Walks Enlistment.InternalEnlistment, then its Transaction, then TransactionTraceId,
			// then the public TransactionIdentifier. A member missing at any step ends in the
			// catch.
			try
			{
				// Have to find the InternalEnlistment member on the Enlistment
				// ReSharper disable once PossibleNullReferenceException
				var internalEnlistmentProperty = enlistment.GetType( ).GetProperty( "InternalEnlistment", BindingFlags.Instance | BindingFlags.NonPublic );
				// Now grab the value, which we have to specify the target being Enlistment, since we are trying to read a private member
				var enlistmentValue            = internalEnlistmentProperty.GetValue( enlistment, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null );

				// Then we get the Transaction out of the InternalEnlistment
				// ReSharper disable once PossibleNullReferenceException
				var transactionProperty        = internalEnlistmentProperty.PropertyType.GetProperty( "Transaction", BindingFlags.Instance | BindingFlags.NonPublic );
				var transactionValue           = transactionProperty.GetValue(enlistmentValue, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);

				// Then we get the TransactionTraceId
				// ReSharper disable once PossibleNullReferenceException
				var transactionTraceIdProperty = transactionProperty.PropertyType.GetProperty("TransactionTraceId", BindingFlags.Instance | BindingFlags.NonPublic);
				var transactionTraceIdValue    = transactionTraceIdProperty.GetValue(transactionValue, BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, null);

				//Finally we have what we are looking for, the TransactionIdentifier
				// ReSharper disable once PossibleNullReferenceException
				var transactionIdProperty      = transactionTraceIdProperty.PropertyType.GetProperty("TransactionIdentifier", BindingFlags.Instance | BindingFlags.Public);
				transactionId = transactionIdProperty.GetValue(transactionTraceIdValue, BindingFlags.Public | BindingFlags.GetProperty, null, null, null).ToString();
				Logger.DoLog("GetTransactionId({0})", transactionId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GetTransactionId()", Logger.LogLevel.Error, ex);
			}

			return transactionId;
		}

		#region IEnlistmentNotification groupmembers

		/// <summary>
		/// Implementation of IEnlistmentNotification Prepare() method - we just always say "ready"
		/// </summary>
		/// <param name="preparingEnlistment">current enlistment</param>
		public void Prepare( PreparingEnlistment preparingEnlistment )
		{
			// A volatile enlistment has nothing to persist, so it always votes prepared.
			preparingEnlistment.Prepared( );
		}

		/// <summary>
		/// Implementation of IEnlistmentNotification Commit() method - we clear the cached updates for this 
		/// transaction since they can no longer be UNDONE
		/// </summary>
		/// <param name="enlistment">current enlistment</param>
		public void Commit( Enlistment enlistment )
		{
			Logger.DoLog( "Commit() starting" );
			string strTransactionId = GetTransactionId(enlistment);
			// Since we have committed successfully, we can clear our command cache for this transaction
			lock ( m_sync )
			{
				// Committed changes can no longer be undone, so the queue is dropped without
				// calling Undo.
				m_listUpdates.Remove(strTransactionId);
			}

			enlistment.Done( );

			Logger.DoLog( "Commit() finished" );
		}

		/// <summary>
		/// Implementation of IEnlistmentNotification Rollback() method - we undo the cached updates via Aborted(),
		/// clear them and fire the local transaction aborted event
		/// </summary>
		/// <param name="enlistment">current enlistment</param>
		public void Rollback( Enlistment enlistment )
		{
			Logger.DoLog( "Rollback() starting" );
			string strTransactionId = GetTransactionId( enlistment );
			lock ( m_sync )
			{
				// An exception from Aborted is logged and not rethrown, so the event below still
				// fires and Done is still called.
				try
				{
					Logger.DoLog( "Rollback ({0})", strTransactionId );
					Aborted( strTransactionId );
				}
				catch (Exception ex)
				{
					Logger.DoLog( "Rollback()", Logger.LogLevel.Error, ex );
				}
				finally
				{
					// Removed in finally so the entry is gone even when an Undo throws.
					m_listUpdates.Remove( strTransactionId );
				}
			}

			// Fire the rollback event
			Session.CurrentSession.FireLocalTransactionAborted( );
			// The aborted event fires after the lock is released and before Done.
			enlistment.Done( );

			Logger.DoLog( "Rollback() finished" );
		}

		/// <summary>
		/// Implementation of IEnlistmentNotification InDoubt() method - we just mark the enlistment as done
		/// </summary>
		/// <param name="enlistment">current enlistment</param>
		public void InDoubt( Enlistment enlistment )
		{
			// Nothing is undone or removed for an in-doubt outcome.
			enlistment.Done( );
		}

		#endregion
	}
}
