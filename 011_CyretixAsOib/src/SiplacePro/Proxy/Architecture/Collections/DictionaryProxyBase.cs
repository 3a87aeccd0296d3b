/*
 * Gives dictionary proxies a non-generic base for replacing a record's value through
 * ICollectionRecord.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    [Serializable]
    public abstract class DictionaryProxyBase
    {
        internal abstract void UpdateValue(ICollectionRecord collectionRecord, object newValue);
    }
}
