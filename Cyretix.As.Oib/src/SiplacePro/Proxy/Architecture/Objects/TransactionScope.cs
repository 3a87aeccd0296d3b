/*
 * Ties a session transaction to a using block. Each constructor starts a plain or bulk transaction
 * on the session at once, Commit commits it, and Dispose rolls it back unless Commit ran first.
 * Dispose is an explicit interface member, so only using or an IDisposable cast reaches it.
 */
using System;

using Cyretix.As.Oib.SiplacePro.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
	/// <summary>
	/// Management class for transactions
	/// </summary>
	[Serializable()]
	public sealed class TransactionScope : IDisposable
	{
		#region private members
		private Boolean _bCommitted;
		private readonly Session _session;
		#endregion

		#region constructors
		/// <summary>
		/// Uses Session.CurrentSession as the session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TransactionScope(Session session) if you are connecting to more than one adapter.")]
		public TransactionScope() : this (Session.CurrentSession) { }
		public TransactionScope(Session session)
		{
			_session = session;
			_session.StartTransaction();
		}

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen, Session session) if you are connecting to more than one adapter.")]
		public TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen) : this (type, bKeepObjectsOpen, Session.CurrentSession) { }
		public TransactionScope(BulkTransactionType type, bool bKeepObjectsOpen, Session session)
		{
			_session = session;

			_session.StartBulkTransaction(type, bKeepObjectsOpen);
		}
		#endregion

		#region public methods
		/// <summary>
		/// Commits the transaction. If the transaction scope is left without
		/// a commit, the transaction is rolled back.
		/// </summary>
		public void Commit()
		{
			// The flag is set before the session commits, so Dispose skips the rollback even if
			// Commit throws.
			_bCommitted = true;
			_session.Commit();
		}
		#endregion

		#region Implementation of IDisposable
		void IDisposable.Dispose()
		{
			if (!_bCommitted)
			{
				_session.Rollback();
				// Setting the flag keeps a second Dispose from rolling back again.
				_bCommitted = true;
			}
		}
		#endregion
	}
}
