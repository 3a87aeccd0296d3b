namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    using System.Collections;

    /// <summary>
    /// Interface for typed collection lists.
    /// </summary>
    public interface IListProxy : IList
    {
        /// <summary>
        /// Get a collection record
        /// </summary>
        /// <param name="nIndex">Index of record.</param>
        /// <returns>Return null if record is not found.</returns>
        ICollectionRecord GetCollectionRecord(int nIndex);

        /// <summary>
        /// Flag for collection whether yes it is a set or just a list.
        /// </summary>
        bool IsSet { get; }
    }
}
