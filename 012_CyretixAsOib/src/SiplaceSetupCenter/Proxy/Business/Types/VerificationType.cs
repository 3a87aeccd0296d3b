namespace Cyretix.As.OIB.SiplaceSetupCenter.Proxy.Business.Types
{
    /// <summary>
    /// Options for the verification of a feeder
    /// </summary>
    /// <remarks>
    /// If Online is set, the feeder should be verified against Siplace OIB only. 
    /// If Offline is set, the feeder should be verified against pickup data stored in CAD file. 
    /// In other words, only either the Online or the Offline value should be set on the feeder data at a time, 
    /// not both at the same time. The value “Both” represented the situation that the feeder is yet to be verified.
    /// </remarks>
    public enum VerificationType
    {
        /// <summary>Offline verification</summary>
        Offline = 1,

        /// <summary>Online verification</summary>
        Online = 2,

        /// <summary>No verification has been done</summary>
        Both = 3
    }
}
