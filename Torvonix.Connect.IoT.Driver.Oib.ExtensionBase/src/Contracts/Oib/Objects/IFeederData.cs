namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects
{
    /// <summary>
    /// Interface to handle feeder information
    /// </summary>
    public interface IFeederData
    {
        /// <summary>
        /// OID 
        /// </summary>
        long OID_Long { get; set; }
        
        /// <summary>
        /// Name 
        /// </summary>
        string Name { get; set; }
        
        /// <summary>
        /// Full Path
        /// </summary>
        string FullPath { get; set; }
        
        /// <summary>
        /// Code
        /// </summary>
        long Code { get; set; }

    }
}
