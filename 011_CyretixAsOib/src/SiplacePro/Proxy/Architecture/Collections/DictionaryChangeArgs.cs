/*
 * Carries the key, and optionally the value, of a dictionary change. Properties left unset stay
 * null.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    [Serializable]
    public class DictionaryChangeArgs
    {
        public DictionaryChangeArgs() { }

        public DictionaryChangeArgs(object key)
        {
            Key = key;
        }

        public DictionaryChangeArgs(object key, object value)
        {
            Key = key;
            Value = value;
        }

        public object Key { get; }

        public object Value { get; }
    }
}
