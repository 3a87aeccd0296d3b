namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Specifies types of hash algorithms.
    /// </summary>
    public enum HashType
    {
        /// <summary>
        /// None is -1, outside the range of real algorithms. Zero maps to SHA256, not to "no hash".
        /// </summary>
        None = -1,
        SHA256 = 0,
        SHA384 = 1,
        SHA512 = 2,
        Legacy384 = 3
    }
}
