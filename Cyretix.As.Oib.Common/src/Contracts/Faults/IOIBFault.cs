namespace Cyretix.As.Oib.Common.Contracts.Faults
{
    /// <summary>
    /// Fault that is returned by services and accessible by consumers
    /// </summary>
    public interface IOIBFault
    {
        /// <summary>
        /// Fault some informations 
        /// </summary>
        int ErrorCode { get; set; }

        /// <summary>
        /// Fault some informations 
        /// </summary>
        string ExtendedMessage { get; set; }
    }
}
