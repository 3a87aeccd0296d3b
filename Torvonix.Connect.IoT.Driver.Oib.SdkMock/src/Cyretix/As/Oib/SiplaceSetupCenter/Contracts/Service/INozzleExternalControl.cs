namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    using System.ServiceModel;

    /// <summary>
    /// SIPLACE nozzle control.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface INozzleExternalControl
    {
        /// <summary>
        /// Determine if the service is available.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>Ping result.</returns>
        [OperationContractAttribute(Name = "NozzlePing")]
        PingResponse Ping(PingRequest request);

        /// <summary>
        /// Get nozzles maintenance status.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>Status result.</returns>
        [OperationContractAttribute]
        GetNozzleMaintenanceStatusResponse GetNozzleMaintenanceStatus(GetNozzleMaintenanceStatusRequest request);
    }
}
