namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications
{
    using System;

    /// <summary>
    /// Will call TransactionNotificationService.Disable() on instantiation and TransactionNotificationService.Enable() on Dispose
    /// </summary>
    public class UpdateBlockingScope: IDisposable
    {
        /// <summary>
        /// Set to null on Dispose, so a second Dispose throws a NullReferenceException.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session _session;

        /// <summary>
        /// Will call TransactionNotificationService.Disable() on instantiation
        /// </summary>
        /// <param name="session">the session to disable incoming update notifications</param>
        public UpdateBlockingScope(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        {
            // Checked before any field is set, so a null session leaves delivery untouched.
            if(session==null) throw new ArgumentNullException("session");
            _session = session;
            _session.TransactionNotificationService.Disable();
        }


        /// <summary>
        /// This will call TransactionNotificationService.Enable().
        /// </summary>
        public void Dispose() {
            // Re-enables delivery for the session; use this class in a using block so Enable runs
            // even when the guarded code throws.
            _session.TransactionNotificationService.Enable();
            _session = null;
        }
    }
}
