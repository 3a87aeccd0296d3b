/*
 * Exposes inspection systems placed in a line over a sessionful WCF service. Each per-entry
 * operation takes the triple nOid, nParentId and nServerId first to address an entry. Create and
 * CreateWithInitialData take no triple and return a new InspectionSystemInLine data contract. The
 * other operations read or set the linked InspectionSystem, the input and output
 * ConveyorShuttleOption and the lane count, and read several plain strings and a flag. Errors come
 * back as SiplaceProInterfaceFault, and each Ni operation differs from its plain twin only by
 * ReferencePreservingDataContractFormat.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    /// <summary>
    /// The two literals are joined with + into one namespace string; editing either half changes
    /// the contract namespace and with it the messages clients exchange.
    /// </summary>
    [ServiceContract(Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspec" +
        "tionSystemInLine", SessionMode=SessionMode.Required)]
    public  interface IInspectionSystemInLine {
        
        /// <summary>
        /// Returns the full data contract for the entry named by the triple.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        ///Obsolete, use AssociationChanged_Int</summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Stands in for the obsolete AssociationChanged: the association is passed as an int
        /// instead of an AssociationId, and the wire name is the method name itself.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine Create();
        
        /// <summary>
        /// dcInitializeData is an InspectionSystemInLine data contract carrying the starting
        /// values, whereas Create takes no argument.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemInLine dcInitializeData);
        
        [OperationContract(Name="get_InspectionSystemNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem get_InspectionSystemNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystem get_InspectionSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// set_InspectionSystem and set_InspectionSystemRef both take a nullable int, so null is a
        /// valid argument, while get_InspectionSystemRef returns a plain int.
        /// </summary>
        [OperationContract(Name="set_InspectionSystem")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="set_InspectionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InspectionSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_InspectionSystemRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_InspectionSystemRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The explicit Name repeats the method name, so the wire name keeps the _Int suffix.
        /// </summary>
        [OperationContract(Name="get_DeviceInLineSpecies_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceInLineSpecies_Int(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_InputShuttleNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_InputShuttle(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The input and output shuttle accessors follow the same get, getNi, set and setRef
        /// pattern, and each setter takes a nullable int.
        /// </summary>
        [OperationContract(Name="set_InputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttle(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="set_InputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_InputShuttleRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [OperationContract(Name="get_OutputShuttleNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_OutputShuttleNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption get_OutputShuttle(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="set_OutputShuttle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttle(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="set_OutputShuttleRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OutputShuttleRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// These four getters return strings only; this contract has no setters for them.
        /// </summary>
        [OperationContract(Name="get_InspectionSystemSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemSoftwareVersion(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemTypeName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemTypeName(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemHostName")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemHostName(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_InspectionSystemIPAddress")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_InspectionSystemIPAddress(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the allowed lane counts as List&lt;int&gt; for the entry named by the triple.
        /// </summary>
        [OperationContract(Name="get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountListNi(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountList(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Takes a plain int; the contract itself does not restrict the value to the list from
        /// get_AllowedConveyorLaneCountList.
        /// </summary>
        [OperationContract(Name="set_ConveyorLaneCount")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorLaneCount(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Returns a bool for the addressed entry; like the string getters above, it has no setter
        /// here.
        /// </summary>
        [OperationContract(Name="get_SupportsTheHermesStandardWhispering")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_SupportsTheHermesStandardWhispering(int nOid, int nParentId, int nServerId);
    }
}
