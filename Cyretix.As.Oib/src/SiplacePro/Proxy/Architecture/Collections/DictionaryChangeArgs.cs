using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    /// <summary>
    /// Data item describing a change of a dictionary collection
    /// </summary>
    [Serializable]
    public class DictionaryChangeArgs
    {
        /// <summary>
        /// Data item for collection changes
        /// </summary>
        public DictionaryChangeArgs()
        {
        }

        /// <summary>
        /// Data item for collection changes
        /// </summary>
        public DictionaryChangeArgs(object key)
        {
            // Value stays null, so a key-only change cannot be told apart from a change that set
            // the value to null.
            Key = key;
        }

        /// <summary>
        /// Data item for collection changes
        /// </summary>
        public DictionaryChangeArgs(object key, object value)
        {
            Key = key;
            Value = value;
        }

        /// <summary>
        /// Gets the dictionary collection key
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// Gets the dictionary collection value
        /// </summary>
        public object Value { get; }
    }
}
