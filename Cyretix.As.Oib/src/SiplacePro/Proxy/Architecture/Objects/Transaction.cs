using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// This class represent a commit/rollback transaction to SIPLACE SpiService.
    /// </summary>
    public sealed class Transaction
    {
        #region constructor

        /// <summary>
        /// Holds no state. The constructor only creates an empty instance.
        /// </summary>
        public Transaction()
        {
        }

        #endregion constructor
        }
}
