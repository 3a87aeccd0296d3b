/*
 * Declares the WCF service contract through which clients create, reload, and read or change
 * precedence objects that expose a predecessor and a successor component placement. Apart from the
 * three creation operations, every operation names its target object by three ids: an object id, a
 * parent id and a server id. Most operations come in pairs. The older one takes those ids as int
 * and is marked obsolete, and the _Long one takes them as long and is the form new callers should
 * use. Every operation declares SiplaceProInterfaceFault, so service errors reach clients as that
 * typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Server;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Implemention;
    using Cyretix.As.Oib.SiplacePro.Contracts.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.HandlingModel;

    /// <summary>
    /// SessionMode.Required makes WCF refuse bindings that cannot carry a session, so both host and
    /// client must be configured with a sessionful binding. The Namespace string becomes part of
    /// every operation's SOAP action, so changing it breaks clients built against the current
    /// contract. Operations inherited from IChannelPing are exposed on the same endpoint.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrecedence", SessionMode = SessionMode.Required)]
    public interface IPrecedence : IChannelPing {

        #region Initializing operations

        /// <summary>
        /// The two placement ids are plain int and the precedence type is nullable, so a caller may
        /// leave the type out and the service decides what to use. Only int ids are accepted here,
        /// so a placement id above 2,147,483,647 cannot be passed through this operation.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Precedence CreateInitialized(int objPredecessorComponentPlacement, int objSuccessorComponentPlacement, int? nPrecedenceType);

        #endregion

        #region Loading operations
        
        /// <summary>
        /// Obsolete only raises a compiler warning for callers of the proxy type. The operation
        /// stays on the wire under its explicit Name, so existing clients keep working.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Precedence Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Reload_Long does the same lookup as Reload with long ids; an object id of 3,000,000,000,
        /// for example, fits only here. WCF rejects two operations with the same name in one
        /// contract, so the overload needs its own distinct Name.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Precedence Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Takes the association as an AssociationId value, whereas the two variants below take it
        /// as a plain int.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// No Name is given, so the wire name defaults to the method name; renaming this method
        /// therefore changes the contract seen by clients.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the three object ids are widened to long; the association id stays an int, as in
        /// AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns a Precedence data contract, unlike CreateWithInitialData,
        /// which receives a caller-filled Precedence as its starting data.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Precedence Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Precedence CreateWithInitialData(Precedence dcInitializeData);

        #endregion

        #region  accessors and mutator operations
        
        /// <summary>
        /// Only setters for the precedence type are declared in this contract, and the value is a
        /// non-nullable int here although CreateInitialized accepts it as nullable.
        /// </summary>
        [OperationContract(Name = "set_PrecedenceType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PrecedenceType(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_PrecedenceType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrecedenceType_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Each placement side has three read forms: this Ni getter, the plain getter, and the Ref
        /// getter, which returns an id instead of a ComponentPlacement. The contract does not say
        /// how the Ni and plain getters differ, so check the implementation before swapping one for
        /// the other.
        /// </summary>
        [OperationContract(Name = "get_PredecessorComponentPlacementNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_PredecessorComponentPlacementNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_PredecessorComponentPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_PredecessorComponentPlacement(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The value is int?, so a caller can send null to this setter, while the Ref getter below
        /// returns a non-nullable int and cannot hand that null back.
        /// </summary>
        [OperationContract(Name = "set_PredecessorComponentPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PredecessorComponentPlacement(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Takes the reference as nCouplerOid rather than value, and like the plain setter it
        /// accepts null.
        /// </summary>
        [OperationContract(Name = "set_PredecessorComponentPlacementRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PredecessorComponentPlacementRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Because the return type is int, callers cannot detect an unset reference by a null
        /// check. An id above int range can only be read through the _Long getter.
        /// </summary>
        [OperationContract(Name = "get_PredecessorComponentPlacementRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_PredecessorComponentPlacementRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_PredecessorComponentPlacementNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_PredecessorComponentPlacementNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "get_PredecessorComponentPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_PredecessorComponentPlacement_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// long? mirrors the int? of the obsolete setter, so null stays allowed after the widening.
        /// </summary>
        [OperationContract(Name = "set_PredecessorComponentPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PredecessorComponentPlacement_Long(long nOid, long nParentId, long nServerId, long? value);
        [OperationContract(Name = "set_PredecessorComponentPlacementRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PredecessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        /// <summary>
        /// Returns long, so a value read here may not fit back into the obsolete int setters; for
        /// example, 3,000,000,000 would overflow int.
        /// </summary>
        [OperationContract(Name = "get_PredecessorComponentPlacementRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_PredecessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The successor operations mirror the predecessor ones name for name and type for type, so
        /// a signature change on one side should be matched on the other.
        /// </summary>
        [OperationContract(Name = "get_SuccessorComponentPlacementNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_SuccessorComponentPlacementNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_SuccessorComponentPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_SuccessorComponentPlacement(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Nullable like its predecessor counterpart, so null can be sent for the successor
        /// reference.
        /// </summary>
        [OperationContract(Name = "set_SuccessorComponentPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SuccessorComponentPlacement(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name = "set_SuccessorComponentPlacementRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SuccessorComponentPlacementRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        /// <summary>
        /// Non-nullable int return, with the same limits as get_PredecessorComponentPlacementRef.
        /// </summary>
        [OperationContract(Name = "get_SuccessorComponentPlacementRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_SuccessorComponentPlacementRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_SuccessorComponentPlacementNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_SuccessorComponentPlacementNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "get_SuccessorComponentPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_SuccessorComponentPlacement_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_SuccessorComponentPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuccessorComponentPlacement_Long(long nOid, long nParentId, long nServerId, long? value);
        [OperationContract(Name = "set_SuccessorComponentPlacementRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuccessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        /// <summary>
        /// Returns long; pair it with the _Long setters rather than the obsolete int ones.
        /// </summary>
        [OperationContract(Name = "get_SuccessorComponentPlacementRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_SuccessorComponentPlacementRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Unlike the component placement operations, the predecessor placement is exchanged as a
        /// string, with a getter and a setter in each id width.
        /// </summary>
        [OperationContract(Name = "get_PredecessorPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_PredecessorPlacement(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_PredecessorPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PredecessorPlacement(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "get_PredecessorPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_PredecessorPlacement_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_PredecessorPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PredecessorPlacement_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Same string-typed get and set pattern as the predecessor placement, for the successor
        /// side.
        /// </summary>
        [OperationContract(Name = "get_SuccessorPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_SuccessorPlacement(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_SuccessorPlacement")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SuccessorPlacement(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "get_SuccessorPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_SuccessorPlacement_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "set_SuccessorPlacement_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SuccessorPlacement_Long(long nOid, long nParentId, long nServerId, string value);

        /// <summary>
        /// Returns an array of strings. The contract does not say whether an object without
        /// positions yields an empty array or null, so callers should handle both.
        /// </summary>
        [OperationContract(Name = "get_PlacementPositionList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string[] get_PlacementPositionList(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_PlacementPositionList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string[] get_PlacementPositionList_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Only getters are declared for the conflict number, so clients can read it but cannot set
        /// it through this contract; it is typed as a string, unlike ConflictRow.
        /// </summary>
        [OperationContract(Name = "get_ConflictNumber")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_ConflictNumber(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_ConflictNumber_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ConflictNumber_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// ConflictRow is an int in both id widths; only the type of the three object ids changes
        /// between the pair.
        /// </summary>
        [OperationContract(Name = "get_ConflictRow")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConflictRow(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_ConflictRow")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConflictRow(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "get_ConflictRow_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConflictRow_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The value stays int even in the _Long form, since only the identifying ids are widened.
        /// </summary>
        [OperationContract(Name = "set_ConflictRow_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConflictRow_Long(long nOid, long nParentId, long nServerId, int value);
        #endregion
    }
}
