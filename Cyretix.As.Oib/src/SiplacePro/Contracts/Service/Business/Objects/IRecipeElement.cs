/*
 * Declares the WCF session contract for one recipe element: creating it, reloading it, reporting
 * association changes, and reading or writing its recipe, setup, priority, quantity and conveyor
 * lane. Apart from CreateInitialized and the three Create operations, every operation takes nOid,
 * nParentId and nServerId as its first three arguments. Fields are reached through separate get_X
 * and set_X operations, so each value read or written is its own request within the session. Most
 * operations come as a pair: an int-id form marked obsolete and a _Long form taking 64-bit ids.
 * Every operation declares SiplaceProInterfaceFault as its typed fault, which a client catches as
 * FaultException<SiplaceProInterfaceFault>.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    /// SessionMode.Required makes WCF accept this contract only on a binding that supports
    /// sessions, so opening it over a sessionless binding such as BasicHttpBinding fails. The
    /// namespace string forms the default action and message names of every operation, and changing
    /// it breaks compatibility with existing clients and services. The operations of IChannelPing
    /// are part of this same contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Obje" +
        "cts/IRecipeElement", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IRecipeElement : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Takes the recipe id as int and the priority as int?, so a null priority is a legal
        /// argument. Unlike the other int-id operations it is not marked obsolete and has no _Long
        /// counterpart, so a recipe id above 2,147,483,647 cannot be passed through this call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement CreateInitialized(int objRecipe, System.Nullable<int> nPriority);
        
        // CODEGEN: Operation 'Reload' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the whole object as a RecipeElement data contract, whereas each getter below
        /// returns a single field. The explicit Name "Reload_Long" keeps its action separate from
        /// the obsolete Reload, which takes int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement Reload_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'AssociationChanged' is marked as obsolete
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        // CODEGEN: Operation 'AssociationChanged_Int' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// No Name is given, so the wire operation name is the method name itself. The association
        /// id stays a plain int even in this 64-bit-id form, while the obsolete AssociationChanged
        /// takes an AssociationId instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// WCF rejects two operations with the same name in one contract. This overload therefore
        /// keeps the name "Create", and the C# overload Create(int?) is published as
        /// "CreateOverloadedConstructor". Renaming either Name changes the action clients must
        /// send.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement Create();
        
        // CODEGEN: Operation 'Create' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement Create(System.Nullable<int> initObj);
        
        /// <summary>
        /// The C# method name and the wire name differ: clients bound to the service description
        /// see "CreateOverloadedConstructor_Long". The argument is long?, so null is a legal value
        /// that implementations have to handle.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateOverloadedConstructor_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement Create_Long(System.Nullable<long> initObj);
        
        /// <summary>
        /// Takes a complete RecipeElement and returns one, which sets many fields in a single
        /// request instead of Create followed by several set_ calls, each a separate round trip.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RecipeElement dcInitializeData);
        
        // CODEGEN: Operation 'get_RecipeNi' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_RecipeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Has the same parameters and Recipe return type as get_Recipe_Long. At the contract level
        /// the two are told apart only by their operation names, so switching a caller from one to
        /// the other changes the action it sends.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_RecipeNi_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'get_Recipe' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Recipe")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_Recipe(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the associated Recipe as a data contract. get_RecipeRef_Long has the same
        /// parameters but returns a long instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Recipe_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Recipe get_Recipe_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'set_Recipe' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Recipe")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Recipe(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The value is long?, so a caller may send null as well as an id. The value type is the
        /// same as in set_RecipeRef_Long, and the contract separates the two only by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Recipe_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Recipe_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        // CODEGEN: Operation 'set_RecipeRef' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The value parameter is named nCouplerOid and is long?. Its obsolete int form takes int?,
        /// so ids above 2,147,483,647 can be sent only here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RecipeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RecipeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        // CODEGEN: Operation 'get_RecipeRef' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_RecipeRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, while the obsolete get_RecipeRef returns int. A stored value above
        /// 2,147,483,647 can therefore be read only through this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_RecipeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_RecipeRef_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'set_Priority' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Priority")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Priority(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Only the three ids are widened to long; the priority value itself stays an int, as in
        /// the obsolete form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Priority_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Priority_Long(long nOid, long nParentId, long nServerId, int value);
        
        // CODEGEN: Operation 'get_Quantity' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Quantity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Quantity(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The _Long suffix refers to the id parameters only, and the quantity is still returned as
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Quantity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_Quantity_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'set_Quantity' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Quantity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Quantity(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// A read through get_Quantity_Long followed by this write is two separate requests, not
        /// one atomic step. The value stays int, as in the obsolete form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Quantity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Quantity_Long(long nOid, long nParentId, long nServerId, int value);
        
        // CODEGEN: Operation 'get_ConveyorLane_Int' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ConveyorLane_Int(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The conveyor lane is exposed both as an int (here) and as a ConveyorLaneType
        /// (get_ConveyorLane_Long). Of the two 64-bit-id getters, only this int form is not marked
        /// obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_ConveyorLane_Int_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'set_ConveyorLane_Int' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane_Int")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorLane_Int(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// This is the setter not marked obsolete; set_ConveyorLane_Long, which takes a
        /// ConveyorLaneType, is. The contract places no range on the int, so any value reaches the
        /// service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane_Int_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorLane_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        // CODEGEN: Operation 'get_ConveyorLane' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType get_ConveyorLane(int nOid, int nParentId, int nServerId);
        
        // CODEGEN: Operation 'get_ConveyorLane_Long' is marked as obsolete
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="get_ConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType get_ConveyorLane_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'set_ConveyorLane' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorLane(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType value);
        
        // CODEGEN: Operation 'set_ConveyorLane_Long' is marked as obsolete
        [System.ObsoleteAttribute()]
        [System.ServiceModel.OperationContractAttribute(Name="set_ConveyorLane_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ConveyorLane_Long(long nOid, long nParentId, long nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorLaneType value);
        
        // CODEGEN: Operation 'get_SetupNi' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Follows the same pattern as the recipe getters, with the same parameters and Setup
        /// return type as get_Setup_Long and separated from it only by operation name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_SetupNi_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'get_Setup' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_Setup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the associated Setup as a data contract. get_SetupRef_Long takes the same ids
        /// but returns a long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Setup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Setup get_Setup_Long(long nOid, long nParentId, long nServerId);
        
        // CODEGEN: Operation 'set_Setup' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_Setup")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Setup(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// The value is long?, so null is a legal argument. The value type is the same as in
        /// set_SetupRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Setup_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Setup_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        // CODEGEN: Operation 'set_SetupRef' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// The value parameter is named nCouplerOid and is long?. Its obsolete int form takes int?,
        /// which limits ids to 2,147,483,647.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SetupRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        // CODEGEN: Operation 'get_SetupRef' is marked as obsolete
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_SetupRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, while the obsolete get_SetupRef returns int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_SetupRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_SetupRef_Long(long nOid, long nParentId, long nServerId);
    }
}
