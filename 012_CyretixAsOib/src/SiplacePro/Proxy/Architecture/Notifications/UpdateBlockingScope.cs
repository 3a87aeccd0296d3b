/*
 * Suspends a session's transaction notifications for the length of a using block: the constructor
 * disables the session's notification service and Dispose enables it again.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
	public class UpdateBlockingScope : IDisposable
	{
		private Session _session;

		public UpdateBlockingScope(Session session)
		{
			if (session == null)
			{
				throw new ArgumentNullException("session");
			}

			_session = session;

			_session.TransactionNotificationService.Disable();
		}

		public void Dispose()
		{
			_session.TransactionNotificationService.Enable();
			_session = null;
		}
	}
}
