namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    using System;

    /// <summary>
    /// Event args for dictionary changes
    /// </summary>
    [Serializable]
    public class DictionaryChangeArgs
    {
        /// <summary>
        /// Constructor that takes only dictionary owners old version
        /// </summary>
        /// <param name="nOldVersion">Old version of dictionarys owner</param>
        public
            DictionaryChangeArgs(int nOldVersion)
        {
            // Key and Value stay null with this constructor; the clear events use it because no
            // single entry is involved.
            OldVersion = nOldVersion;
        }

        /// <summary>
        /// Constructor that takes the changed key and dictionary owners old version
        /// </summary>
        /// <param name="key">Changed key</param>
        /// <param name="nOldVersion">Old version of dictionarys owner</param>
        public
            DictionaryChangeArgs(object key, int nOldVersion)
        {
            Key = key;
            OldVersion = nOldVersion;
        }

        /// <summary>
        /// Constructor that takes the changed key, thier corresponding value and dictionary owners old version
        /// </summary>
        /// <param name="key">Changed key</param>
        /// <param name="value">Corresponding value of changed key</param>
        /// <param name="nOldVersion">Old version of dictionarys owner</param>
        public
            DictionaryChangeArgs(object key, object value, int nOldVersion)
        {
            Key = key;
            Value = value;
            OldVersion = nOldVersion;
        }

        /// <summary>
        /// Gets the changed key
        /// </summary>
        public object Key { get; }

        /// <summary>
        /// Gets the changed zvalue
        /// </summary>
        public object Value { get; }

        /// <summary>
        /// Gets old version of dictionarys owner
        /// </summary>
        public int OldVersion { get; }
    }
}
