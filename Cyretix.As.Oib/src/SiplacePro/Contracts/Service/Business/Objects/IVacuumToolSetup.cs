/*
 * Declares the operations a client calls to create, reload and change a vacuum tool setup object,
 * and to read or set the tool type it points to. An existing object is identified by an OID, a
 * parent id and a server id passed together. Most operations have an obsolete int form and a
 * current _Long form, and the matching members differ only in those widths. Every operation lists
 * SiplaceProInterfaceFault as its declared fault. IChannelPing operations are part of the same
 * session-bound contract.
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
    /// Because a session is required, hosting or calling this contract over a binding without
    /// session support fails when the channel is set up.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVacuumToolSetup", SessionMode=SessionMode.Required)]
    public interface IVacuumToolSetup : IChannelPing
    {
        /// <summary>
        /// This is marked Obsolete with no message and takes the association as an AssociationId
        /// value rather than a plain int.
        /// </summary>
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// With no explicit Name, the method name itself becomes the wire name, and aid is sent as
        /// a raw int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Only the OID, parent id and server id are long; aid keeps its int type.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Returns a VacuumToolSetup data object without any input. CreateWithInitialData differs
        /// by sending a VacuumToolSetup object along with the call.
        /// </summary>
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolSetup Create();
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolSetup CreateWithInitialData(VacuumToolSetup dcInitializeData);
        /// <summary>
        /// get_Type and get_TypeNi take the same identifiers and return the same VacuumToolType
        /// type; their wire names are what tell them apart.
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
        /// Returns only a number, int or long to match the identifier width, instead of the
        /// VacuumToolType object returned by get_Type.
        /// </summary>
        [OperationContract(Name="get_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name="Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VacuumToolSetup Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        VacuumToolSetup Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The new value is a nullable number rather than a VacuumToolType, so null is a valid
        /// argument; it widens to long? in the _Long form.
        /// </summary>
        [OperationContract(Name="set_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, long? value);
        /// <summary>
        /// The parameter here is named nCouplerOid. It is nullable in both forms and widens with
        /// the identifiers.
        /// </summary>
        [OperationContract(Name="set_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [OperationContract(Name="set_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
    }
}
