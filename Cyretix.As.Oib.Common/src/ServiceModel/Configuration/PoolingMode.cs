namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    /// Pooling mode enumeration type
    /// </summary>
    public enum PoolingMode
    {
        /// <summary>
        /// Process pooling mode
        /// </summary>
        Process,
        /// <summary>
        /// AppDomain pooling mode
        /// </summary>
        AppDomain

    }
}
