namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;


    using System.ServiceModel;

    /// <summary>
    /// SIPLACE feeder control.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface ISiplaceFeederExternalControl
    {
        /// <summary>
        /// Determine if the critical functions of the service are available by calling service contract 
        /// that contains no actual function calls or a call that returns status without performing any actions.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>Ping result.</returns>
        [OperationContractAttribute(Name = "FeederExternalControlPing")]
        PingResponse Ping(PingRequest request);

        /// <summary>
        /// Get feeders maintenance status.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>Status result.</returns>
        [OperationContractAttribute]
        GetFeederMaintenanceStatusResponse GetFeederMaintenanceStatus(GetFeederMaintenanceStatusRequest request);
    }
}
