/*
 * Declares the WCF service contracts of the Setup Center, all under one XML namespace. Two
 * request-reply control contracts serve clients that ask for packaging-unit status and wafer-map
 * data. Four notification contracts deliver events to a receiver. The notification contracts form
 * pairs: a per-event set of sixteen operations and a single SetupCenterEvent operation. Each is
 * offered once with IsOneWay=false, where the sender waits for the receiver's reply and can get a
 * fault back, and once with IsOneWay=true, where it does not wait. Paired operations carry
 * identical Action strings, so either form sends a message with the same Action as its
 * counterpart.
 */
namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Service
{
    using System.Xml.Serialization;
    using System;
    using global::System.ServiceModel;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// No operation here sets an explicit Action, so WCF derives each Action from the contract
    /// namespace, the interface name and the operation name. Renaming a method or the interface
    /// therefore changes what goes on the wire. Every operation can return a
    /// SiplaceSetupCenterFault as a typed fault.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    [Obsolete("Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead.")]
    public interface ISiplaceSetupCenterExternalControl
    {
        
        /// <summary>
        /// Request-reply with a bool result, so a call either comes back with a value from the
        /// service or fails with a fault or a communication exception.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        bool Ping();
        
        /// <summary>
        /// Both the argument and the result are serialized as lists of data contracts; how result
        /// entries relate to input entries is decided by the implementing service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ExternalControlResult> GetPackagingUnitControlStatus(System.Collections.Generic.List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitLocation> packagingUnitLocations);
        
        /// <summary>
        /// Has the same signature as GetPackagingUnitControlStatus, so only the operation name, and
        /// the Action derived from it, tells the two calls apart on the wire.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        System.Collections.Generic.List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.ExternalControlResult> GetNewPackagingUnitData(System.Collections.Generic.List<Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PackagingUnitLocation> packagingUnitLocations);
        
        /// <summary>
        /// Unlike the two list-based calls, input and output travel in dedicated request and
        /// response types, so fields can be added to them without changing the operation signature.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.GetPackagingUnitControlStatusExtendedResponse GetPackagingUnitControlStatusExtended(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.GetPackagingUnitControlStatusExtendedRequest request);
    }
    
    /// <summary>
    /// Per-event callback contract. All sixteen operations are request-reply and declare
    /// SiplaceSetupCenterFault, so a failure in the receiver's handler can travel back to the
    /// sender as a typed fault.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    [Obsolete("Please use ISiplaceSetupCenterNotifyNewDuplex instead")]
    public interface ISiplaceSetupCenterNotifyDuplex
    {
        
        /// <summary>
        /// Every Action in this interface is the contract namespace, a backslash (escaped as \\ in
        /// the C# literal) and an event name. Because IsOneWay is false, the sender blocks until
        /// the receiver's handler returns.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederPlaced", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void FeederPlaced(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederRemoved", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void FeederRemoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request);
        
        /// <summary>
        /// The Action must match the one-way counterpart exactly. A receiver dispatches on the
        /// Action string, so a change on one side alone leaves the message unmatched.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MessagesReceived", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void MessagesReceived(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MessagesReceivedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\NewSetupActive", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void NewSetupActive(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.NewSetupActiveReportRequest request);
        
        /// <summary>
        /// The Action literal is split across two lines and joined with +. The resulting string
        /// ends in PackagingQuantityChanged, the same as the one-way version.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingQuantity" +
            "Changed", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void PackagingQuantityChanged(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingQuantityChangedReportRequest request);
        
        /// <summary>
        /// Void return with IsOneWay=false still produces a reply message, so the sender learns
        /// whether the handler finished or faulted.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupChanged", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void SetupChanged(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SetupChangedReportRequest request);
        
        /// <summary>
        /// The Action ends in Reorder, not in the method name MaterialReordered. Messages are
        /// matched by this string, so renaming the method leaves the wire unchanged, while editing
        /// the string breaks the match with the other side.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\Reorder", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void MaterialReordered(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialReorderReportRequest request);
        
        /// <summary>
        /// Split literal again; joined, it ends in PackagingUnitConsumed.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitCon" +
            "sumed", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void PackagingUnitConsumed(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitConsumedReportRequest request);
        
        /// <summary>
        /// Same namespace-backslash-name Action pattern as the other events, request-reply and
        /// faultable.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MaterialMoved", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void MaterialMoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialMovedReportRequest request);
        
        /// <summary>
        /// TablePlaced and TableRemoved are distinct Actions. A receiver that handles one does not
        /// get the other unless it implements both.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TablePlaced", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void TablePlaced(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TablePlacedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TableRemoved", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void TableRemoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TableRemovedReportRequest request);
        
        /// <summary>
        /// Joined Action ends in PackagingUnitCreated; the Updated and Deleted operations below
        /// follow the same split form.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitCrea" +
            "ted", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void PackagingUnitCreated(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitCreatedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitUpd" +
            "ated", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void PackagingUnitUpdated(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitUpdatedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitDel" +
            "eted", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void PackagingUnitDeleted(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitDeletedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\LockStateChanged" +
            "", IsOneWay=false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void LockStateChanged(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.LockStateChangedReportRequest request);

        /// <summary>
        /// Written with a different layout but with the same Action pattern, IsOneWay=false and
        /// fault contract as the other operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SpliceChainSplit",
            IsOneWay = false)]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void SpliceChainSplit(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SpliceChainSplitReportRequest request);
    }
    
    /// <summary>
    /// Replacement notification contract: one operation whose request type carries the event data,
    /// instead of one operation per event. Unlike the per-event duplex contract, it declares no
    /// typed fault for the sender to catch.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface ISiplaceSetupCenterNotifyNewDuplex
    {
        
        /// <summary>
        /// IsOneWay=false: the sender waits until the handler has returned before going on.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupCenterEven" +
            "t", IsOneWay=false)]
        void SetupCenterEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SetupCenterEventDataRequest request);
    }
    
    /// <summary>
    /// One-way twin of ISiplaceSetupCenterNotifyNewDuplex with an identical Action. The sender does
    /// not wait for the handler and gets no result or fault from it.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    public interface ISiplaceSetupCenterNotifyNewOneWay
    {
        
        /// <summary>
        /// No FaultContract is declared; WCF rejects fault contracts on one-way operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupCenterEven" +
            "t", IsOneWay=true)]
        void SetupCenterEvent(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SetupCenterEventDataRequest request);
    }
    
    /// <summary>
    /// One-way twin of ISiplaceSetupCenterNotifyDuplex: the same sixteen operations with identical
    /// Action strings, but IsOneWay=true and without fault contracts, which WCF does not allow on
    /// one-way operations.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    [Obsolete]
    public interface ISiplaceSetupCenterNotifyOneWay
    {
        
        /// <summary>
        /// A one-way call returns to the sender once the message is handed to the channel; errors
        /// in the receiver's handler are not reported back.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederPlaced", IsOneWay=true)]
        void FeederPlaced(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederPlacedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\FeederRemoved", IsOneWay=true)]
        void FeederRemoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.FeederRemovedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MessagesReceived", IsOneWay=true)]
        void MessagesReceived(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MessagesReceivedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\NewSetupActive", IsOneWay=true)]
        void NewSetupActive(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.NewSetupActiveReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingQuantity" +
            "Changed", IsOneWay=true)]
        void PackagingQuantityChanged(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingQuantityChangedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SetupChanged", IsOneWay=true)]
        void SetupChanged(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SetupChangedReportRequest request);
        
        /// <summary>
        /// Uses the same Reorder Action as the request-reply MaterialReordered, again differing
        /// from the method name.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\Reorder", IsOneWay=true)]
        void MaterialReordered(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialReorderReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitCon" +
            "sumed", IsOneWay=true)]
        void PackagingUnitConsumed(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitConsumedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\MaterialMoved", IsOneWay=true)]
        void MaterialMoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.MaterialMovedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TablePlaced", IsOneWay=true)]
        void TablePlaced(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TablePlacedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\TableRemoved", IsOneWay=true)]
        void TableRemoved(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.TableRemovedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitCrea" +
            "ted", IsOneWay=true)]
        void PackagingUnitCreated(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitCreatedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitUpd" +
            "ated", IsOneWay=true)]
        void PackagingUnitUpdated(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitUpdatedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\PackagingUnitDel" +
            "eted", IsOneWay=true)]
        void PackagingUnitDeleted(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.PackagingUnitDeletedReportRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\LockStateChanged" +
            "", IsOneWay=true)]
        void LockStateChanged(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.LockStateChangedReportRequest request);

        /// <summary>
        /// Last of the sixteen one-way operations, matching SpliceChainSplit in the request-reply
        /// contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action = "http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service\\SpliceChainSplit",
            IsOneWay = true)]
        void SpliceChainSplit(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Message.SpliceChainSplitReportRequest request);
    }
    
    /// <summary>
    /// Wafer-map control contract. Like ISiplaceSetupCenterExternalControl, its operations rely on
    /// derived Actions and declare SiplaceSetupCenterFault.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SetupCenter/Contracts/Service")]
    [Obsolete("Please do not compile your code against the interface definition in here. Please use the generated definitions in proxySetupCenter.cs instead.")]
    public interface IWaferMapExternalControl
    {
        
        /// <summary>
        /// Name sets the wire operation name to WaferMapPing, so the derived Action and the message
        /// element names use WaferMapPing while C# callers still call Ping. It takes and returns
        /// message types, unlike the bool Ping of ISiplaceSetupCenterExternalControl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="WaferMapPing")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PingResponse Ping(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.PingRequest request);
        
        /// <summary>
        /// Request and response are both wrapped in dedicated types rather than passed as bare
        /// parameters.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.GetWaferMapResponse GetWaferMap(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.GetWaferMapRequest request);
        
        /// <summary>
        /// Returns void but is request-reply by default, so the caller still waits for completion
        /// and can receive a SiplaceSetupCenterFault.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Faults.SiplaceSetupCenterFault))]
        void UpdateWaferMap(Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data.UpdateWaferMapRequest request);
    }
}
