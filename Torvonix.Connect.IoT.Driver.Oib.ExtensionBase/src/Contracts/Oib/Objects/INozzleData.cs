namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle Nozzle information
    /// </summary>
    public interface INozzleData
    {
        /// <summary>
        /// OID Long
        /// </summary>
        long OID_Long { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Nozzle Full Path
        /// </summary>
        string FullPath { get; set; }

        /// <summary>
        /// Nozzle Code
        /// </summary>
        long Code { get; set; }
    }
}
