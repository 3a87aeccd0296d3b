namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces
{
    using System.Collections;

    /// <summary>
    /// Base interface for typed collection dictionaries.
    /// </summary>
    internal interface IDictionaryProxy : IDictionary
    {
        /// <summary>
        /// Get a collection record
        /// </summary>
        /// <param name="key">Index or key of record.</param>
        /// <returns>Return null if record is not found.</returns>
        ICollectionRecord GetCollectionRecord(object key);
    }
}
