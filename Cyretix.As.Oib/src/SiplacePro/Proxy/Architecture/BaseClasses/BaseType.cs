namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// Base classes
    /// </summary>
    public enum BaseType
    {
        /// <summary>Object</summary>
        Object = 0,
        /// <summary>Map</summary>
        Map = 1,
        /// <summary>Array</summary>
        Vector = 2,
        /// <summary>List</summary>
        Set = 3,
        /// <summary>Identity</summary>
        Identity = 4,
        /// <summary>Folder</summary>
        Folder = 5,
        /// <summary>Alias</summary>
        Alias = 6,
    };
}
