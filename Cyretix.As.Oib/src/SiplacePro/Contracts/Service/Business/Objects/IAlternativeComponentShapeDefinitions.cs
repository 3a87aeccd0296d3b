/*
 * Declares the session-bound WCF service contract through which a client loads, creates and edits
 * an alternative component shape definitions object held by a remote service. Apart from Create
 * and CreateWithInitialData, every operation first takes the identifier triple nOid, nParentId,
 * nServerId that selects the target object, followed by its own arguments. Most operations exist
 * as an int-identifier version marked Obsolete plus a long-identifier version. Each version has
 * its own wire name because WCF rejects a contract in which two operations share one name. Every
 * operation declares the same fault contract type, so service failures reach the client as typed
 * faults rather than untyped ones.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using BOContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF refuse to open this contract over a binding without session
    /// support, so successive calls on one proxy belong to one session on the service side.
    /// </summary>
    [ServiceContract(Namespace="http://placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects" +
        "/IAlternativeComponentShapeDefinitions", SessionMode=SessionMode.Required)]
    public interface IAlternativeComponentShapeDefinitions : IChannelPing
    {
        /// <summary>
        /// This is the int-identifier form, and the Obsolete message steers callers to Reload_Long.
        /// An identifier above int.MaxValue (2,147,483,647), for example 3,000,000,000, can only be
        /// sent through the long form.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BOContracts.AlternativeComponentShapeDefinitions Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The explicit Name "Reload_Long" is what keeps this overload apart from Reload on the
        /// wire. Without it, both methods would claim one operation name and the contract would
        /// fail to load.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeDefinitions Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This variant takes the typed AssociationId. Its Obsolete attribute carries no message,
        /// so the build warning it raises names no replacement.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// No Name is set here, so the method name itself becomes the operation name. The
        /// association travels as a plain int instead of an AssociationId.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// This is the only one of the three AssociationChanged variants that is not marked
        /// Obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create and CreateWithInitialData take no identifier triple and have no long variant. The
        /// second one sends a caller-filled data contract in the request.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeDefinitions Create();
        
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeDefinitions CreateWithInitialData(BOContracts.AlternativeComponentShapeDefinitions dcInitializeData);
        
        /// <summary>
        /// shapeToAdd is nullable, so a caller may send null; the bool result is whatever the
        /// service returns for the call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddAlternative(int nOid, int nParentId, int nServerId, System.Nullable<int> shapeToAdd);
        
        [OperationContract]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool AddAlternative_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> shapeToAdd);
        
        /// <summary>
        /// This takes the same arguments as AddAlternative, plus an int tag and a string value sent
        /// in the same request.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddAlternative2_Int(int nOid, int nParentId, int nServerId, System.Nullable<int> shapeToAdd, int tag, string value);
        
        [OperationContract]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool AddAlternative2_Int_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> shapeToAdd, int tag, string value);
        
        /// <summary>
        /// shapeToRemove is nullable like shapeToAdd, and the call also returns a bool.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveAlternative(int nOid, int nParentId, int nServerId, System.Nullable<int> shapeToRemove);
        
        [OperationContract]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool RemoveAlternative_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> shapeToRemove);
        
        /// <summary>
        /// Unlike the add and remove calls, this returns a selection rule data contract instead of
        /// a bool. The target shape is nullable, and the tag stays int even in the long form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        BOContracts.AlternativeComponentShapeSelectionRule AddSelectionRule_Int(int nOid, int nParentId, int nServerId, System.Nullable<int> shapeTarget, int tag, string value);
        
        [OperationContract]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        BOContracts.AlternativeComponentShapeSelectionRule AddSelectionRule_Int_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> shapeTarget, int tag, string value);
        
        /// <summary>
        /// This removes by shape and tag only, without a value string.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveSelectionRule_Int(int nOid, int nParentId, int nServerId, System.Nullable<int> shape, int tag);
        
        [OperationContract]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool RemoveSelectionRule_Int_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> shape, int tag);
        
        /// <summary>
        /// compShape is an out parameter, so WCF carries it back in the reply message next to the
        /// bool result. The caller sees it only after the call completes.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool CheckIfNewSelectionRuleIsUnique_Int(int nOid, int nParentId, int nServerId, int tag, string value, out BOContracts.ComponentShape compShape);
        
        [OperationContract]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool CheckIfNewSelectionRuleIsUnique_Int_Long(long nOid, long nParentId, long nServerId, int tag, string value, out BOContracts.ComponentShape compShape);
        
        /// <summary>
        /// The explicit names follow a setter naming pattern. The mode is sent as a plain int in
        /// both forms, and only the identifier triple widens to long.
        /// </summary>
        [OperationContract(Name="set_AlternativeSelectionMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AlternativeSelectionMode_Int(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContract(Name="set_AlternativeSelectionMode_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_AlternativeSelectionMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// This sets a bool flag on the addressed object and returns nothing.
        /// </summary>
        [OperationContract(Name="set_UseAlternatives")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseAlternatives(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContract(Name="set_UseAlternatives_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_UseAlternatives_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// key1 and value1 are both nullable, so either one may be sent as null.
        /// </summary>
        [OperationContract(Name="AlternativeComponentShapesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentShapesAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> key1, System.Nullable<int> value1);
        
        [OperationContract(Name="AlternativeComponentShapesAdd_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentShapesAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1, System.Nullable<long> value1);
        
        /// <summary>
        /// Remove takes only the nullable key, and Clear below takes nothing beyond the identifier
        /// triple.
        /// </summary>
        [OperationContract(Name="AlternativeComponentShapesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentShapesRemove(int nOid, int nParentId, int nServerId, System.Nullable<int> key1);
        
        [OperationContract(Name="AlternativeComponentShapesRemove_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentShapesRemove_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> key1);
        
        [OperationContract(Name="AlternativeComponentShapesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AlternativeComponentShapesClear(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="AlternativeComponentShapesClear_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AlternativeComponentShapesClear_Long(long nOid, long nParentId, long nServerId);
    }
}
