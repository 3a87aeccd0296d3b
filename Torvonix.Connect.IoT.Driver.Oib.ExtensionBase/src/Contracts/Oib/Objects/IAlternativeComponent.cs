namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Alternative Component information
    /// </summary>
    public interface IAlternativeComponent
    {
        /// <summary>
        /// Component Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Full Path
        /// </summary>
        string FullPath { get; set; }
    }
}
