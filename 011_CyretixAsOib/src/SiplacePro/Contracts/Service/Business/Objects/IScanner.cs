namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>Service interface for the Scanner business class.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScanner")]
    public interface IScanner
    {
        /// <summary>Gets The scanner type.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The ScannerType.</returns>
        [OperationContract(Name = "get_TypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScannerType get_TypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>Gets The scanner type.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The ScannerType.</returns>
        [OperationContract(Name = "get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScannerType get_Type(int nOid, int nParentId, int nServerId);

        /// <summary>Gets an OID of an object reference.  If no object is referenced, zero is returned.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The database identifier.</returns>
        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
    }
}
