#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    
    
    /// <summary>
    /// SessionMode.Required makes the host refuse to open on a binding without session support, so
    /// calls from one proxy share a session. The namespace is two literals joined at compile time.
    /// The split has no effect, but editing either half changes the contract's wire identity, and
    /// existing clients stop matching it.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrecedenc" +
        "e")]
    public interface IPrecedence {
        
        /// <summary>
        /// Only the precedence type may be sent as null; both placement ids are required ints. Like
        /// every operation here, it declares SiplaceProInterfaceFault, so errors of that type reach
        /// the client as a typed FaultException rather than a generic fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence CreateInitialized(
                    int objPredecessorComponentPlacement, 
                    int objSuccessorComponentPlacement, 
                    System.Nullable<int> nPrecedenceType);
        
        /// <summary>
        /// Returns the current data for the object the three keys name; every later get_/set_ call
        /// addresses the object by the same triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence Reload(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Marked Obsolete, so callers compile with a warning; AssociationChanged_Int takes the
        /// same keys with the association passed as a plain int. Both return void, so a caller
        /// learns of failure only through a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire operation name is the method name itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int aid);
        
        /// <summary>
        /// Takes no arguments, while CreateWithInitialData takes a whole Precedence data object in
        /// place of the separate ids CreateInitialized uses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence dcInitializeData);
        
        /// <summary>
        /// Same keys and return type as get_PredecessorComponentPlacement; the only difference is
        /// the ReferencePreservingDataContractFormatAttribute on this operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PredecessorComponentPlacementNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement get_PredecessorComponentPlacementNi(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_PredecessorComponentPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement get_PredecessorComponentPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// The value is Nullable&lt;int&gt;, so the contract lets a caller send no value. The
        /// getter returns full ComponentPlacement data, while get_PredecessorComponentPlacementRef
        /// returns only an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PredecessorComponentPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PredecessorComponentPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    System.Nullable<int> value);
        
        /// <summary>
        /// The signature matches set_PredecessorComponentPlacement except for the parameter name
        /// nCouplerOid and the wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PredecessorComponentPlacementRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PredecessorComponentPlacementRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable int even though both setters accept null, so the contract has no
        /// null marker on the read side.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PredecessorComponentPlacementRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_PredecessorComponentPlacementRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// The successor operations mirror the predecessor ones one for one, with the same keys,
        /// types and Ni/Ref variants.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SuccessorComponentPlacementNi")]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement get_SuccessorComponentPlacementNi(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_SuccessorComponentPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement get_SuccessorComponentPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SuccessorComponentPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SuccessorComponentPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SuccessorComponentPlacementRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SuccessorComponentPlacementRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    System.Nullable<int> nCouplerOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_SuccessorComponentPlacementRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SuccessorComponentPlacementRef(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// Takes a non-nullable int, unlike the nullable nPrecedenceType of CreateInitialized, so
        /// after creation a value must always be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PrecedenceType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PrecedenceType(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
        
        /// <summary>
        /// Placement names travel as plain strings, apart from the ComponentPlacement references
        /// above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PredecessorPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_PredecessorPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_PredecessorPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PredecessorPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    string value);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_SuccessorPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_SuccessorPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_SuccessorPlacement")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SuccessorPlacement(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    string value);
        
        /// <summary>
        /// Neither this list nor get_ConflictNumber has a setter in this contract, so callers can
        /// only read them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_PlacementPositionList")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string[] get_PlacementPositionList(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_ConflictNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        string get_ConflictNumber(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// ConflictRow is an int, while ConflictNumber comes back as a string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConflictRow")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ConflictRow(
                    int nOid, 
                    int nParentId, 
                    int nServerId);
        
        /// <summary>
        /// set_ConflictRow makes ConflictRow the only conflict value that callers can both read and
        /// write here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConflictRow")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConflictRow(
                    int nOid, 
                    int nParentId, 
                    int nServerId, 
                    int value);
    }
}
