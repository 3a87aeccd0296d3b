namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    using System;
    using Contracts.Data.Notifications;

    /// <summary>
    /// Event args for list changes
    /// </summary>
    [Serializable]
    public class ListChangeArgs
    {
        /// <summary>
        /// Constructor that takes only list owners old version
        /// </summary>
        /// <param name="nOldVersion">Old version of lists owner</param>
        public ListChangeArgs(int nOldVersion)
        {
            // Item stays null, and Value1 and Value2 keep their default of -1.
            OldVersion = nOldVersion;
        }

        /// <summary>
        /// Constructor that takes the involved item and list owners old version
        /// </summary>
        /// <param name="item">Item involved in the operation</param>
        /// <param name="nOldVersion">Old version of lists owner</param>
        public ListChangeArgs(CMVariant item, int nOldVersion)
        {
            Item = item;
            OldVersion = nOldVersion;
        }

        /// <summary>
        /// Constructor that takes the involved items and list owners old version
        /// </summary>
        /// <param name="nValue1">Involved value 1</param>
        /// <param name="nValue2">Involved value 2</param>
        /// <param name="nOldVersion">Old version of lists owner</param>
        public ListChangeArgs(int nValue1, int nValue2, int nOldVersion)
        {
            // Item stays null with this constructor.
            Value1 = nValue1;
            Value2 = nValue2;
            OldVersion = nOldVersion;
        }

        /// <summary>
        /// Gets the involved item
        /// </summary>
        public CMVariant Item { get; }

        /// <summary>
        /// Gets the old version of lists owner
        /// </summary>
        public int OldVersion { get; }

        /// <summary>
        /// Gets the involved value 1
        /// </summary>
        public int Value1 { get; } = -1;

        /// <summary>
        /// Gets the involved value 2
        /// </summary>
        public int Value2 { get; } = -1;
    }
}
