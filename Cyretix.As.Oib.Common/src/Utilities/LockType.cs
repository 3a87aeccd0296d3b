namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// Specifies types of lockers.
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// Lock kinds in order Read, UpgradeableRead, Write, numbered 0 to 2.
        /// </summary>
        Read,
        UpgradeableRead,
        Write
    }
}
