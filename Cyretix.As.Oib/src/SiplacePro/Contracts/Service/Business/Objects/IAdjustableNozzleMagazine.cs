/*
 * Declares the remote service contract through which clients read and change an adjustable nozzle
 * magazine object held by the server, with each operation sent as a separate message over a
 * session-bound channel. Apart from the three creation calls, every operation names its target
 * object by the triple of object id, parent id and server id. Property reads and writes appear as
 * get_ and set_ operations. Most operations come in pairs: a 32-bit id version marked obsolete and
 * a _Long version taking 64-bit ids. Every operation declares the same fault type for errors
 * returned to the caller.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required means the contract can only be hosted or called over a binding that
    /// supports sessions, so calls from one client proxy share a session. The Namespace value
    /// qualifies the contract's wire names, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAdjustableNozzleMagazine", SessionMode=SessionMode.Required)]
    public interface IAdjustableNozzleMagazine : IChannelPing
    {
        /// <summary>
        /// WCF operations cannot be overloaded by signature alone, so each int and _Long pair gets
        /// a distinct wire name through Name or the method name. The int ids here cap object,
        /// parent and server ids at the 32-bit range.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Reload")]
        AdjustableNozzleMagazine Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Takes the same id triple as Reload but widened to long, and returns the same data
        /// contract type, so switching callers over needs no change to result handling.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Reload_Long")]
        AdjustableNozzleMagazine Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Passes the association as the AssociationId type, while the two _Int variants below pass
        /// it as a plain int. The Obsolete attribute here carries no message.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete, OperationContract(Name="AssociationChanged")]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// There is no Name on this OperationContract, so the wire name is the method name itself.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the id triple is widened to long here. The association argument stays an int.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Takes no identifying triple and returns the data contract of the new object, from which
        /// the caller can read the ids it needs for later calls.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="Create")]
        AdjustableNozzleMagazine Create();
        /// <summary>
        /// Receives a whole AdjustableNozzleMagazine data contract as input instead of separate
        /// property values.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateWithInitialData")]
        AdjustableNozzleMagazine CreateWithInitialData(AdjustableNozzleMagazine dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract]
        void PutNozzleType(int nOid, int nParentId, int nServerId, int? receptacleNC, int? nozzleType);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void PutNozzleType_Long(long nOid, long nParentId, long nServerId, long? receptacleNC, long? nozzleType);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract]
        bool CanSwap(int nOid, int nParentId, int nServerId, int? magazine);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        bool CanSwap_Long(long nOid, long nParentId, long nServerId, long? magazine);
        /// <summary>
        /// OperationContract applies only to methods, so the Fixed setter is exposed as an ordinary
        /// method with the property value as its last argument. Fixed has no getter in this
        /// contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_Fixed"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name="set_Fixed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_MagazineTray")]
        int get_MagazineTray(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_MagazineTray_Long")]
        int get_MagazineTray_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_MagazineType")]
        string get_MagazineType(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_MagazineType_Long")]
        string get_MagazineType_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="set_MagazineType"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MagazineType(int nOid, int nParentId, int nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_MagazineType_Long")]
        void set_MagazineType_Long(long nOid, long nParentId, long nServerId, string value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_NozzleSortListNi")]
        ArrayList get_NozzleSortListNi(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_NozzleSortListNi_Long")]
        ArrayList get_NozzleSortListNi_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_NozzleSortList")]
        ArrayList get_NozzleSortList(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_NozzleSortList_Long")]
        ArrayList get_NozzleSortList_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_AssignedNozzleToMagazineNi")]
        NozzleType get_AssignedNozzleToMagazineNi(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_AssignedNozzleToMagazineNi_Long")]
        NozzleType get_AssignedNozzleToMagazineNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_AssignedNozzleToMagazine"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleType get_AssignedNozzleToMagazine(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_AssignedNozzleToMagazine_Long")]
        NozzleType get_AssignedNozzleToMagazine_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_AssignedNozzleToMagazine")]
        void set_AssignedNozzleToMagazine(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_AssignedNozzleToMagazine_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AssignedNozzleToMagazine_Long(long nOid, long nParentId, long nServerId, long? value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_AssignedNozzleToMagazineRef")]
        void set_AssignedNozzleToMagazineRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [OperationContract(Name="set_AssignedNozzleToMagazineRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AssignedNozzleToMagazineRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        [OperationContract(Name="get_AssignedNozzleToMagazineRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_AssignedNozzleToMagazineRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Unlike most _Long getters, this one returns long, matching the widened id range of the
        /// reference it reads.
        /// </summary>
        [OperationContract(Name="get_AssignedNozzleToMagazineRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_AssignedNozzleToMagazineRef_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_FixedEmpty"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_FixedEmpty(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_FixedEmpty_Long")]
        bool get_FixedEmpty_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_Invalid"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_Invalid(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Invalid_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        bool get_Invalid_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="get_TypeNi")]
        NozzleMagazineType get_TypeNi(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_TypeNi_Long")]
        NozzleMagazineType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_Type"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleMagazineType get_Type(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_Type_Long")]
        NozzleMagazineType get_Type_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Type"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Type_Long")]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_TypeRef"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_TypeRef_Long")]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        [OperationContract(Name="get_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="get_TypeRef_Long")]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="NozzlesAdd"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NozzlesAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="NozzlesAdd_Long")]
        void NozzlesAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="NozzlesRemove")]
        void NozzlesRemove(int nOid, int nParentId, int nServerId, int? key1);
        [OperationContract(Name="NozzlesRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void NozzlesRemove_Long(long nOid, long nParentId, long nServerId, long? key1);
        [OperationContract(Name="NozzlesClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NozzlesClear(int nOid, int nParentId, int nServerId);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="NozzlesClear_Long")]
        void NozzlesClear_Long(long nOid, long nParentId, long nServerId);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        bool SwapMagazines(int nOid, int nParentId, int nServerId, int? magazine);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        bool SwapMagazines_Long(long nOid, long nParentId, long nServerId, long? magazine);
        /// <summary>
        /// Has neither an obsolete int version nor a _Long version, because it takes no ids.
        /// objType is a plain int and bFixed may be null.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="CreateInitialized")]
        AdjustableNozzleMagazine CreateInitialized(int objType, bool? bFixed);
    }
}
