/*
 * Declares the WCF service contract for reading a tape fixed reserve object, which is addressed
 * like a feeder by nOid, nParentId and nServerId. It exposes the object's offset and several
 * getters for its type. Every operation only returns values or out parameters and takes no new
 * value. Each int-id operation is Obsolete and paired with a _Long form that widens the ids and,
 * for getters returning a number, the result as well.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Sessions are required, as in the other object contracts.
    /// </summary>
    [ServiceContract(Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITapeFixedReserve", SessionMode = SessionMode.Required)]
    public interface ITapeFixedReserve : IChannelPing
    {
        /// <summary>
        /// X, Y and Z come back through out parameters in a single reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Four getters return a TapeFixedReserveType object: get_TypeRefNi, get_TypeRef,
        /// get_typeNi and get_type.
        /// </summary>
        [OperationContract(Name = "get_TypeRefNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFixedReserveType get_TypeRefNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_TypeRefNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFixedReserveType get_TypeRefNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// get_TypeRef returns the type object, whereas get_typeRef further down returns a number
        /// and differs only in the case of one letter. The wire names keep that case, so a client
        /// must not mix the two up.
        /// </summary>
        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFixedReserveType get_TypeRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFixedReserveType get_TypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a plain id: an int here and a long in get_TypeRefRef_Long.
        /// </summary>
        [OperationContract(Name = "get_TypeRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRefRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_TypeRefRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRefRef_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_typeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFixedReserveType get_typeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_typeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFixedReserveType get_typeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFixedReserveType get_type(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFixedReserveType get_type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The lowercase counterpart of get_TypeRef returns an int instead of a type object; its
        /// _Long form returns a long.
        /// </summary>
        [OperationContract(Name = "get_typeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_typeRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_typeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_typeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
