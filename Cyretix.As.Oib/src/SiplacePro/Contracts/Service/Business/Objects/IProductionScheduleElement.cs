/*
 * Declares a WCF service contract through which a client creates, reloads, reads and writes
 * production schedule elements on a remote service. Every operation except the three Create forms
 * addresses its target by three identifiers: object, parent and server. Most operations come in
 * pairs: an obsolete form taking int identifiers and a current form taking long identifiers under
 * a distinct operation name ending in _Long. Properties are split into separate get_ and set_
 * operations, so a client proxy reaches each value through its own remote call. Every operation
 * declares SiplaceProInterfaceFault, so failures the service reports reach clients as typed
 * faults.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF reject an endpoint whose binding cannot carry a session, so
    /// clients must use a session-capable binding, and calls made through one channel share that
    /// session. The namespace string feeds the default action URI of every operation, so changing
    /// it breaks clients built against the current value.
    /// </summary>
    [ServiceContract(Namespace="http://www.pickplace.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IProductionScheduleElement", SessionMode=SessionMode.Required)]
    public interface IProductionScheduleElement : IChannelPing
    {
        /// <summary>
        /// Its Obsolete attribute carries no message, so callers see only the generic deprecation
        /// warning. The aid parameter here uses the AssociationId type, whereas the other two forms
        /// below pass it as a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// No explicit Name is given, so the wire operation name defaults to the method name
        /// AssociationChanged_Int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Current form of the notification; only the three identifiers are widened to long, and
        /// the association value stays an int.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Takes no input and returns the new element. CreateWithInitialData lets the caller supply
        /// an element's data in the same call instead.
        /// </summary>
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ProductionScheduleElement Create();
        /// <summary>
        /// Obsolete without a message. The recipe is passed as a plain int, while conveyor and lot
        /// size are nullable, so the contract accepts null for them; the two order strings are
        /// reference types that can also be null as far as the contract's types go.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateInitialized"), Obsolete]
        ProductionScheduleElement CreateInitialized(int objRecipe, Nullable<ProductionScheduleConveyor> objPSConveyor, Nullable<int> nScheduledLotSize, string strOrderID, string strOrderID2);
        /// <summary>
        /// Takes a whole ProductionScheduleElement as the initial data and returns one, so the
        /// caller sends and receives the same data contract type.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        ProductionScheduleElement CreateWithInitialData(ProductionScheduleElement dcInitializeData);
        /// <summary>
        /// From here on, each accessor appears twice: the obsolete int form under the plain
        /// operation name and a _Long form. WCF requires operation names to be unique within a
        /// contract, so the two forms cannot share one name even though the obsolete message speaks
        /// of an overload.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_ID"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_ID(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Relies on the default operation name, which equals the method name get_ID_Long, so the
        /// wire name still follows the pattern the other members set explicitly.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_ID_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// OptimizedTargetSetup is offered through three getters: this one and the Ni one return a
        /// Setup data object, while the Ref one returns a number. Each also has a _Long
        /// counterpart.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_OptimizedTargetSetup"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizedTargetSetup(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_OptimizedTargetSetup_Long")]
        Setup get_OptimizedTargetSetup_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Same identifier triple and same Setup return type as get_OptimizedTargetSetup, but
        /// exposed as its own wire operation.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_OptimizedTargetSetupNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizedTargetSetupNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_OptimizedTargetSetupNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizedTargetSetupNi_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The return width follows the identifier width: int here and long in the _Long form
        /// below. A caller moving to _Long must therefore widen the variable that receives the
        /// result.
        /// </summary>
        [OperationContract(Name="get_OptimizedTargetSetupRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_OptimizedTargetSetupRef(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_OptimizedTargetSetupRef_Long")]
        long get_OptimizedTargetSetupRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Mirrors the OptimizedTargetSetup trio for OptimizersInitialSetup: plain and Ni getters
        /// return Setup, and the Ref getters return int or long.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_OptimizersInitialSetup")]
        Setup get_OptimizersInitialSetup(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_OptimizersInitialSetup_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizersInitialSetup_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_OptimizersInitialSetupNi"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Setup get_OptimizersInitialSetupNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_OptimizersInitialSetupNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Setup get_OptimizersInitialSetupNi_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_OptimizersInitialSetupRef")]
        int get_OptimizersInitialSetupRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_OptimizersInitialSetupRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_OptimizersInitialSetupRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Recipe follows the same pattern. The plain and Ni getters return a Recipe data object,
        /// and the Ref getters return a number whose width matches the identifiers.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_Recipe")]
        Recipe get_Recipe(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_Recipe_Long")]
        Recipe get_Recipe_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_RecipeNi"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Recipe get_RecipeNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_RecipeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Recipe get_RecipeNi_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_RecipeRef"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_RecipeRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_RecipeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_RecipeRef_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The lot-size getters return int in both forms. The _Long variants widen only the
        /// identifiers, not the returned count.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_ScheduledLotSize"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ScheduledLotSize(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ScheduledLotSize_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ScheduledLotSize_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_ScheduledLotSizeAssembledPCBs"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ScheduledLotSizeAssembledPCBs(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_ScheduledLotSizeAssembledPCBs_Long")]
        int get_ScheduledLotSizeAssembledPCBs_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_ScheduledLotSizeBoards")]
        int get_ScheduledLotSizeBoards(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_ScheduledLotSizeBoards_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ScheduledLotSizeBoards_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Returns a whole ProductionScheduleElement for the given identifiers, unlike the
        /// single-value getters above.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Reload")]
        ProductionScheduleElement Reload(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload_Long")]
        ProductionScheduleElement Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Setters take the identifier triple followed by the new value and return nothing. A
        /// declared failure reaches a WCF client as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [OperationContract(Name="set_DownloadDateTime"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DownloadDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_DownloadDateTime_Long")]
        void set_DownloadDateTime_Long(long nOid, long nParentId, long nServerId, DateTime value);
        [OperationContract(Name="set_DueDateTime"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DueDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        [OperationContract(Name="set_DueDateTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DueDateTime_Long(long nOid, long nParentId, long nServerId, DateTime value);
        /// <summary>
        /// MarkedForDelete is written as a bool. This contract declares no matching get_ operation
        /// for it, nor for the date, mode, priority, conveyor or order ID values.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_MarkedForDelete"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MarkedForDelete(int nOid, int nParentId, int nServerId, bool value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_MarkedForDelete_Long")]
        void set_MarkedForDelete_Long(long nOid, long nParentId, long nServerId, bool value);
        /// <summary>
        /// Mode and Priority are passed as plain ints; their _Long forms keep the int value and
        /// widen only the identifiers.
        /// </summary>
        [OperationContract(Name="set_Mode_Int"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Mode_Int(int nOid, int nParentId, int nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Mode_Int_Long")]
        void set_Mode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// The setup setters take a nullable value whose width follows the identifiers:
        /// Nullable&lt;int&gt; here and Nullable&lt;long&gt; in the _Long form. The contract
        /// therefore lets callers pass null.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_OptimizedTargetSetup"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptimizedTargetSetup(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name="set_OptimizedTargetSetup_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OptimizedTargetSetup_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        /// <summary>
        /// The Ref setters take the same nullable numeric shape as the value setters but name the
        /// parameter nCouplerOid. They remain separate wire operations from the value setters.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_OptimizedTargetSetupRef")]
        void set_OptimizedTargetSetupRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [OperationContract(Name="set_OptimizedTargetSetupRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OptimizedTargetSetupRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_OptimizersInitialSetup"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OptimizersInitialSetup(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name="set_OptimizersInitialSetup_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OptimizersInitialSetup_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name="set_OptimizersInitialSetupRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OptimizersInitialSetupRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [OperationContract(Name="set_OptimizersInitialSetupRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OptimizersInitialSetupRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        /// <summary>
        /// Each order identifier string is set by its own operation. CreateInitialized accepts the
        /// same two strings at creation time.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_OrderID"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OrderID(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_OrderID_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OrderID_Long(long nOid, long nParentId, long nServerId, string value);
        [OperationContract(Name="set_OrderID2"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OrderID2(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name="set_OrderID2_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OrderID2_Long(long nOid, long nParentId, long nServerId, string value);
        [OperationContract(Name="set_PlannedEndDateTime"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlannedEndDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        [OperationContract(Name="set_PlannedEndDateTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlannedEndDateTime_Long(long nOid, long nParentId, long nServerId, DateTime value);
        [OperationContract(Name="set_PlannedStartDateTime"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlannedStartDateTime(int nOid, int nParentId, int nServerId, DateTime value);
        [OperationContract(Name="set_PlannedStartDateTime_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlannedStartDateTime_Long(long nOid, long nParentId, long nServerId, DateTime value);
        [OperationContract(Name="set_Priority_Int"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Priority_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_Priority_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Priority_Int_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// The conveyor can be set as an int, or in the obsolete set_PSConveyor as a
        /// ProductionScheduleConveyor value. Only the int variant has a long-identifier form, so
        /// callers using long identifiers pass the conveyor as an int.
        /// </summary>
        [OperationContract(Name="set_PSConveyor_Int"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PSConveyor_Int(int nOid, int nParentId, int nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_PSConveyor_Int_Long")]
        void set_PSConveyor_Int_Long(long nOid, long nParentId, long nServerId, int value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_PSConveyor")]
        void set_PSConveyor(int nOid, int nParentId, int nServerId, ProductionScheduleConveyor value);
        /// <summary>
        /// set_Recipe and set_RecipeRef share the nullable numeric parameter shape and differ only
        /// in parameter name, as the setup setters above do.
        /// </summary>
        [OperationContract(Name="set_Recipe"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Recipe(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Recipe_Long")]
        void set_Recipe_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_RecipeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RecipeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_RecipeRef_Long")]
        void set_RecipeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        /// <summary>
        /// Each of the three lot-size setters takes an int value in both forms, matching the int
        /// returned by the corresponding getter.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_ScheduledLotSize"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ScheduledLotSize(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ScheduledLotSize_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ScheduledLotSize_Long(long nOid, long nParentId, long nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_ScheduledLotSizeAssembledPCBs"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ScheduledLotSizeAssembledPCBs(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ScheduledLotSizeAssembledPCBs_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ScheduledLotSizeAssembledPCBs_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// Last pair of the contract. In a ServiceContract interface, only methods marked with
        /// OperationContract become operations, so any added member needs that attribute, and a
        /// FaultContract if typed faults should reach clients.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_ScheduledLotSizeBoards"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ScheduledLotSizeBoards(int nOid, int nParentId, int nServerId, int value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_ScheduledLotSizeBoards_Long")]
        void set_ScheduledLotSizeBoards_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
