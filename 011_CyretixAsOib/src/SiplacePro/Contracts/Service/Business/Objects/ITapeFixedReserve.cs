/*
 * Declares a session-bound WCF contract for a fixed tape reserve instance, addressed by nOid,
 * nParentId and nServerId. It offers only read operations. These return the reserve's offset
 * through out parameters, and its reserve type through two name families, TypeRef and type. Each
 * family has a plain read, an Ni read and a Ref read that returns an int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Resources;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;




    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ITapeFixedReserve")]
    public interface ITapeFixedReserve
    {

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Wire names are case-sensitive, so get_TypeRefNi and get_typeNi are separate operations,
        /// although both return TapeFixedReserveType.
        /// </summary>
        [OperationContract(Name="get_TypeRefNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType get_TypeRefNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType get_TypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns a plain int instead of the type object, like get_typeRef further down.
        /// </summary>
        [OperationContract(Name="get_TypeRefRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeRefRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_typeNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType get_typeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType get_type(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_typeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_typeRef(int nOid, int nParentId, int nServerId);
    }
}
