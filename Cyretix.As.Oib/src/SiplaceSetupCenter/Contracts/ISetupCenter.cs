/*
 * Defines the WCF service contracts that clients use to query and change component setups,
 * packaging units, printers, feeders, nozzles and changeover tables, together with shared string
 * constants. Each of the four interfaces takes its XML namespace from
 * Constants.NamespaceUriService, so their wire identity depends on that one value. The three small
 * interfaces each pair a Ping with one or two device-specific queries or verifications, while the
 * main setup-center interface holds every other operation. Every operation declares
 * SiplaceSetupCenterFault as its typed SOAP fault, so a caller can catch
 * FaultException<SiplaceSetupCenterFault> for service-side errors. Obsolete attributes only
 * produce compiler warnings and steer callers to generated proxies or to newer methods; they do
 * not remove anything from the wire contract.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts;
using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts
{
    /// <summary>
    /// Holds compile-time constants, so their values are copied into every assembly that reads
    /// them; after changing one, every consumer must be recompiled or the two sides disagree.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The three URIs are XML namespace identifiers, not addresses that get fetched. Client and
        /// service must use identical strings, or WCF cannot match messages and data members to the
        /// contract.
        /// </summary>
        public const string NamespaceUriData = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Data";
        public const string NamespaceUriMessage = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Message";
        public const string NamespaceUriService = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service";
        /// <summary>
        /// Topic names are matched as exact strings, so a publisher and a subscriber must use the
        /// same one; the second topic is a separate value, not an alias of the first.
        /// </summary>
        public const string SetupCenterNotifyTopic = "SIPLACE_OIB_SetupCenter_Notify";
        public const string SetupCenterNotifyTopicNew = "SIPLACE_OIB_SetupCenter_NotifyNew";
    }
}

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    /// <summary>
    /// The namespace here combines with the interface and operation names to form each SOAP action,
    /// so renaming any of them breaks existing clients. Obsolete only warns code compiled against
    /// this interface, and the service can still expose it.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    [Obsolete("Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead.")]
    public interface IZenverixPrinterExternalControl
    {
        /// <summary>
        /// The wire name ZenverixPing keeps this Ping distinct from the nozzle and feeder Ping
        /// operations.
        /// </summary>
        [OperationContract(Name = "ZenverixPing")]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        PingResponse Ping(PingRequest request);

        /// <summary>
        /// Takes one request message and returns one response message, so fields can later be added
        /// to either type without changing the operation signature.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        VerifyPrinterToolResponse VerifyPrinterTool(VerifyPrinterToolRequest request);

        /// <summary>
        /// Counterpart to UnverifyPrinterMaterial in the main interface; the Name property is not
        /// set, so the wire name is the method name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        VerifyPrinterMaterialResponse VerifyPrinterMaterial(VerifyPrinterMaterialRequest request);
    }

    /// <summary>
    /// Exposes nozzle maintenance queries under the shared service namespace, with the same
    /// Obsolete warning as the printer contract.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    [Obsolete("Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead.")]
    public interface INozzleExternalControl
    {
        /// <summary>
        /// Changing this explicit name changes the SOAP action, which stops already generated
        /// proxies from reaching the operation.
        /// </summary>
        [OperationContract(Name = "NozzlePing")]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        PingResponse Ping(PingRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetNozzleMaintenanceStatusResponse GetNozzleMaintenanceStatus(GetNozzleMaintenanceStatusRequest request);
    }

    /// <summary>
    /// Exposes feeder maintenance queries. Its structure mirrors the nozzle contract: a renamed
    /// Ping plus a single request/response status query.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    [Obsolete("Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead.")]
    public interface ISiplaceFeederExternalControl
    {
        /// <summary>
        /// The explicit name replaces the default "Ping", so clients call FeederExternalControlPing
        /// on the wire.
        /// </summary>
        [OperationContract(Name = "FeederExternalControlPing")]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        PingResponse Ping(PingRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetFeederMaintenanceStatusResponse GetFeederMaintenanceStatus(GetFeederMaintenanceStatusRequest request);
    }

    /// <summary>
    /// Unlike the three contracts above, this interface carries no Obsolete attribute, so compiling
    /// against it raises no warning. Many operations take a list of items and return a matching
    /// list or response object with one result per item.
    /// </summary>
    [ServiceContract(Namespace = Constants.NamespaceUriService)]
    public interface ISiplaceSetupCenter
    {
        /// <summary>
        /// Returns a plain bool, so the outcome carries no detail; CheckConnectionState takes a
        /// request and returns a richer response.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        bool IsConnected();

        /// <summary>
        /// This and the other test-only operations keep OperationContract, so they stay callable
        /// over the wire; Obsolete only warns callers that compile against this interface.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Set(List<PackagingUnitLocation> packagingUnitLocations);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Refill(List<PackagingUnitLocation> packagingUnitLocations);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void TearDown(string strSetup, List<ComponentLocation> componentLocations);

        /// <summary>
        /// Queries one machine; GetReducedActualSetups and GetActualSetups take a list of machine
        /// ids and return a dictionary.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        MachineSetup GetReducedActualSetup(string machineId);

        /// <summary>
        /// Update, Get, Create and Delete each take a list of packaging units and return a list of
        /// PackagingUnitResult, so one call can succeed for some units and fail for others.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        List<PackagingUnitResult> Update(List<PackagingUnit> packagingUnits);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        List<PackagingUnitResult> Get(List<PackagingUnit> packagingUnits);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        List<PackagingUnitResult> Create(List<PackagingUnit> packagingUnits);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        List<PackagingUnitResult> Delete(List<PackagingUnit> packagingUnits);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Activate(List<ComponentLocation> componentLocations);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        void Deactivate(List<ComponentLocation> componentLocations, string reason);

        /// <summary>
        /// Returns void, so a caller cannot tell which units were locked; LockPackagingUnits
        /// returns a PackagingUnitResponse instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("Please use the new method PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        void Lock(List<PackagingUnit> puIDs, string reason);

        /// <summary>
        /// Returns void like Lock; UnlockPackagingUnits is the replacement that returns a result
        /// per unit.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("Please use the new method PackagingUnitResponse PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs) instead. It returns a detailed result for each PackagingUnit that  as passed in.")]
        void Unlock(List<PackagingUnit> puIDs);

        /// <summary>
        /// Takes a raw int; this contract defines no range or enumeration for it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        void SetMessageLevel(int messageLevel);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        string GetDatabaseName();

        /// <summary>
        /// Named as the replacement for GetComponentLevelIndicatorThresholds when the service is
        /// version 8.1 or later.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        Configuration GetConfiguration();

        /// <summary>
        /// The verification type is passed as a plain int, so valid values are not visible from
        /// this contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        void FireInstantFeederPlacedEvents(int verificationType);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        CheckConnectionStateResponse CheckConnectionState(CheckConnectionStateRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        List<ComponentLocationResult> GetPackagingUnitLocation(List<PackagingUnit> packagingUnits);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        List<PackagingUnitResult> UpdateSinglePackagingUnit(List<PackagingUnit> packagingUnits);

        /// <summary>
        /// Dictionary return types are serialized by WCF as arrays of key/value pairs, and
        /// generated proxies may present them as dictionaries or arrays depending on proxy
        /// settings.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        Dictionary<string, MachineSetup> GetReducedActualSetups(List<string> machineIds);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        Dictionary<string, MachineSetup> GetActualSetups(List<string> machineIds);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetOfflineSetupResponse GetOfflineSetup(GetOfflineSetupRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        bool HasAdapterLicense();

        /// <summary>
        /// Returns a PackagingUnitLocationResponse, unlike the void Set; both are marked test-only.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy. Use it only for test purposes.")]
        PackagingUnitLocationResponse SetPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        PackagingUnitLocationResponse RefillPackagingUnits(List<PackagingUnitLocation> packagingUnitLocations);

        /// <summary>
        /// Response-returning form of TearDown, taking only component locations and no setup name
        /// string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        ComponentLocationResponse TearDownComponentLocations(List<ComponentLocation> componentLocations);

        /// <summary>
        /// Response-returning form of Activate; DeactivateComponentLocations below pairs with
        /// Deactivate and also takes a reason.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposesDeactivate.")]
        ComponentLocationResponse ActivateComponentLocations(List<ComponentLocation> componentLocations);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        ComponentLocationResponse DeactivateComponentLocations(List<ComponentLocation> componentLocations, string reason);

        /// <summary>
        /// Replacement for Lock named in its Obsolete message; returns a PackagingUnitResponse
        /// covering each unit passed in.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        PackagingUnitResponse LockPackagingUnits(List<PackagingUnit> puIDs, string reason);

        /// <summary>
        /// Replacement for Unlock; unlike LockPackagingUnits it takes no reason.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        PackagingUnitResponse UnlockPackagingUnits(List<PackagingUnit> puIDs);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetActiveSetupAndRecipeResponse GetActiveSetupAndRecipe(List<string> machineIds);

        /// <summary>
        /// Still callable, but marked in favour of GetConfiguration.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("Please use the GetConfiguration() method for SetupCenter >= 8.1")]
        GetComponentLevelIndicatorThresholdsResponse GetComponentLevelIndicatorThresholds(List<string> machineIds);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPrinterConsumablesResponse GetPrinterConsumables(List<string> machineIds);

        /// <summary>
        /// Obsolete without a message: compilers warn but give no replacement, and the operation
        /// remains exposed.
        /// </summary>
        [Obsolete]
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPrinterDeviceStateResponse GetPrinterDeviceState(List<string> machineIds);

        /// <summary>
        /// Counterpart to VerifyPrinterMaterial in the printer contract, but declared here in the
        /// main interface.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        UnverifyPrinterMaterialResponse UnverifyPrinterMaterial(UnverifyPrinterMaterialRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        UnverifyPrinterToolResponse UnverifyPrinterTool(UnverifyPrinterToolRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPrinterCapabilitiesResponse GetPrinterCapabilities(GetPrinterCapabilitiesRequest request);

        /// <summary>
        /// Locking and unlocking online feeders use separate request and response types, unlike
        /// LockPackagingUnits and UnlockPackagingUnits, which share PackagingUnitResponse.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        LockOnlineFeedersResponse LockOnlineFeeders(LockOnlineFeedersRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        UnlockOnlineFeedersResponse UnlockOnlineFeeders(UnlockOnlineFeedersRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        [Obsolete("This function is not supported anymore because it does not fit the CYRETIX integration strategy.  Use it only for test purposes.")]
        PackagingUnitResponse TearDownPackaginUnits(TearDownPackaginUnitsRequest request);

        /// <summary>
        /// Each location query takes its own request type, so filters can differ between mount
        /// locations, stock and the various carrier kinds.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPackagingUnitMountLocationResponse GetPackagingUnitMountLocation(GetPackagingUnitMountLocationRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        SetThresholdActivationResponse SetThresholdActivation(SetThresholdActivationRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetStockLocationResponse GetStockLocation(GetStockLocationRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetVerficationStatusResponse GetVerficationStatus(GetVerficationStatusRequest request);

        /// <summary>
        /// These four queries split packaging unit locations by holder: feeders, cartridges,
        /// cassettes and tray carriers; each returns its own response type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPackagingUnitLocationsOnFeedersResponse GetPackagingUnitLocationsOnFeeders(GetPackagingUnitLocationsOnFeedersRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPackagingUnitLocationsInCartridgesResponse GetPackagingUnitLocationsInCartridges(GetPackagingUnitLocationsInCartridgesRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPackagingUnitLocationsInCassettesResponse GetPackagingUnitLocationsInCassettes(GetPackagingUnitLocationsInCassettesRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetPackagingUnitLocationsInTrayCarriersResponse GetPackagingUnitLocationsInTrayCarriers(GetPackagingUnitLocationsInTrayCarriersRequest request);

        /// <summary>
        /// The readiness checks return responses and change nothing by their names; the contract
        /// does not enforce calling them before the move operations.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        IsMachineReadyForMoveInChangeoverTablesResponse IsMachineReadyForMoveInChangeoverTables(IsMachineReadyForMoveInChangeoverTablesRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        IsMachineReadyForMoveOutChangeoverTablesResponse IsMachineReadyForMoveOutChangeoverTables(IsMachineReadyForMoveOutChangeoverTablesRequest request);

        /// <summary>
        /// Register and the two move operations each take a dedicated request type; no call order
        /// is enforced at the contract level.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        RegisterChangeoverTableResponse RegisterChangeoverTable(RegisterChangeoverTableRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        MoveChangeoverTableIntoStationLocationResponse MoveChangeoverTableIntoStationLocation(MoveChangeoverTableIntoStationLocationRequest request);

        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        MoveChangeoverTableOutOfStationLocationResponse MoveChangeoverTableOutOfStationLocation(MoveChangeoverTableOutOfStationLocationRequest request);

        /// <summary>
        /// Returns changeover tables for the active setup; like the other request/response
        /// operations, failures arrive as SiplaceSetupCenterFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceSetupCenterFault))]
        GetChangeOverTablesOfActiveSetupResponse GetChangeOverTablesOfActiveSetup(GetChangeOverTablesOfActiveSetupRequest request);
    }
}
