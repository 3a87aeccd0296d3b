namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections
{
    using System;

    /// <summary>
    /// Event arguments describing a change in a list.
    /// </summary>
    [Serializable]
    public class ListChangeArgs
    {
        /// <summary>
        /// First value
        /// </summary>
        public int Value1 { get; } = -1;

        /// <summary>
        /// Second value
        /// </summary>
        public int Value2 { get; } = -1;

        /// <summary>
        /// Initializes a new instance of the ListChangeArgs class.
        /// </summary>
        public ListChangeArgs()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ListChangeArgs class.
        /// </summary>
        /// <param name="item">The item that has changed</param>
        public ListChangeArgs(object item)
        {
            // Value1 and Value2 keep -1 here.
            this.Item = item;
        }

        /// <summary>
        /// Initializes a new instance of the ListChangeArgs class with two integer values as return parameters.
        /// </summary>
        /// <param name="nValue1">First return value</param>
        /// <param name="nValue2">Second return value</param>
        public ListChangeArgs(int nValue1, int nValue2)
        {
            // Only this constructor replaces the -1 defaults, so a -1 in Value1 or Value2 may mean
            // the values were never given, unless a caller passes -1 itself.
            this.Value1 = nValue1;
            this.Value2 = nValue2;
        }

        /// <summary>
        /// Get-only and set only by the item constructor, so Item is null whenever either other
        /// constructor was used; consumers must null-check it rather than rely on it.
        /// </summary>
        public object Item { get; }
    }
}
