namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    using System.Collections.Generic;

    using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

    using System.ServiceModel;

    /// <summary>
    /// Packaging unit control, served by the driver for the setup center.
    /// </summary>
    [ServiceContractAttribute(Namespace = "http://www.placement.example/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface ISiplaceSetupCenterExternalControl
    {
        /// <summary>
        /// Determine if the service is available.
        /// </summary>
        [OperationContractAttribute]
        bool Ping();

        /// <summary>
        /// Get the control status of the packaging units at the given locations.
        /// </summary>
        [OperationContractAttribute]
        List<ExternalControlResult> GetPackagingUnitControlStatus(List<PackagingUnitLocation> packagingUnitLocations);

        /// <summary>
        /// Get the data of new packaging units at the given locations.
        /// </summary>
        [OperationContractAttribute]
        List<ExternalControlResult> GetNewPackagingUnitData(List<PackagingUnitLocation> packagingUnitLocations);

        /// <summary>
        /// Get the control status of the packaging units at the given locations, with a reason.
        /// </summary>
        [OperationContractAttribute]
        GetPackagingUnitControlStatusExtendedResponse GetPackagingUnitControlStatusExtended(GetPackagingUnitControlStatusExtendedRequest request);
    }
}
