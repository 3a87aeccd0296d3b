/*
 * Declares the operations a client calls on the server to create, reload and change a vacuum tool
 * settings object, and to read or set the tool type that object refers to. Each existing object is
 * addressed by three identifiers: an OID, a parent id and a server id. Most operations come as a
 * pair: an obsolete form taking int identifiers and a current _Long form taking long identifiers.
 * Every operation declares SiplaceProInterfaceFault as its typed fault. Operations inherited from
 * IChannelPing belong to the same contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required means the contract can only be hosted or consumed over a binding that
    /// supports sessions, so calls through one proxy share one session.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVacuumToolSettings", SessionMode=SessionMode.Required)]
    public interface IVacuumToolSettings : IChannelPing
    {
        /// <summary>
        /// The bare Obsolete attribute gives callers a compiler warning but no hint of a
        /// replacement. Unlike the _Int forms, this one passes the association as an AssociationId
        /// value.
        /// </summary>
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// No Name is set, so the wire operation name is the method name itself. The association
        /// arrives as a raw int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the three identifiers widen to long; aid stays an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Takes no input and returns a VacuumToolSettings data object. CreateWithInitialData is
        /// the form that sends a VacuumToolSettings object with the call.
        /// </summary>
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolSettings Create();
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolSettings CreateWithInitialData(VacuumToolSettings dcInitializeData);
        /// <summary>
        /// get_Type and get_TypeNi have the same parameters and return type and differ only in
        /// their wire names.
        /// </summary>
        [OperationContract(Name="get_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType get_Type(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType get_Type_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="get_TypeNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolType get_TypeNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolType get_TypeNi_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The reference comes back as a bare number whose width matches the identifiers, rather
        /// than the VacuumToolType object that get_Type returns.
        /// </summary>
        [OperationContract(Name="get_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolSettings Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolSettings Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The setter takes a nullable number, not a VacuumToolType, so null can be sent; the _Long
        /// form widens this value to long? as well.
        /// </summary>
        [OperationContract(Name="set_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);
        /// <summary>
        /// This value parameter is named nCouplerOid. Like set_Type, it is nullable and widens to
        /// long? in the _Long form.
        /// </summary>
        [OperationContract(Name="set_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [OperationContract(Name="set_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
    }
}
