namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib
{
    /// <summary>
    /// Interface to define some methods to handle a Site Data
    /// </summary>
    public interface ISiteData
    {
        /// <summary>
        /// Name
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// FullPath
        /// </summary>
        string FullPath { get; set; }
       
        /// <summary>
        /// OID
        /// </summary>
        int OID { get; set; }
    }
}
