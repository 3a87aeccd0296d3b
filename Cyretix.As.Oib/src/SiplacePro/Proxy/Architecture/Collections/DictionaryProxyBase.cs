using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// base class for IAsDictionaryChanges
    /// </summary>
    [Serializable]
    public abstract class DictionaryProxyBase
    {
        /// <summary>
        /// Updates the value.
        /// </summary>
        /// <param name="collectionRecord">The collection record.</param>
        /// <param name="newValue">The new value.</param>
        internal abstract void UpdateValue(ICollectionRecord collectionRecord, object newValue);
    }
}
