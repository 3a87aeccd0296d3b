namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Interface to define some methods to handle a Line Data
    /// </summary>
    public interface ILineData
    {
        /// <summary>
        /// Friendly name
        /// </summary>
        string FriendlyName { get; set; }

        /// <summary>
        /// Full path
        /// </summary>
        string FullPath { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Area
        /// </summary>
        string Area { get; set; }

        /// <summary>
        /// Site
        /// </summary>
        string Site { get; set; }

        /// <summary>
        /// ISiplace Pro EndPoint
        /// </summary>
        string SiplaceProEndPoint { get; set; }

        /// <summary>
        /// Isa95Path
        /// </summary>
        string Isa95Path { get; set; }

        /// <summary>
        /// OID ISIT Service
        /// </summary>
        int OID { get; set; }
    }
}
