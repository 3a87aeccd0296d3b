namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types
{
    /// <summary>
    /// The type of verification
    /// </summary>
    public enum VerificationType
    {
        /// <summary>
        /// Verification Offline
        /// </summary>
        Offline = 1,
        /// <summary>
        /// Verification Online
        /// </summary>
        Online = 2,
        /// <summary>
        /// Offline and Online verification
        /// </summary>
        Both = 3
    }
}
