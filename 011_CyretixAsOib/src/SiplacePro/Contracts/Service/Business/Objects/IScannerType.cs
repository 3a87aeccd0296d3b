namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>Service interface for the ScannerType business class.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IScannerType")]
    public interface IScannerType
    {
        /// <summary>Method to load the 'ScannerType' object from the database.    This method does not perform data integrity checks, i.e. it
        /// is possible to access all properties of the object without triggering any exception.    This is useful for diagnostics. If the parameter is null or
        /// an empty string the operation will be interpreted as being used in an archived branch.</summary>
        /// <param name="strPathName">The path name of the object to be loaded. It is of the format: ClassName:IntegrationID, eg. directory:dbloader</param>
        /// <returns>The loaded object.</returns>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScannerType Load(string strPathName);

        /// <summary>Method to load the 'ScannerType' object from the database.    This method does not perform data integrity checks, i.e. it
        /// is possible to access all properties of the object without triggering any exception.    This is useful for diagnostics. If the parameter is null or
        /// an empty string the operation will be interpreted as being used in an archived branch.</summary>
        /// <param name="strPathName">The path name of the object to be loaded. It is of the format: ClassName:IntegrationID, eg. directory:dbloader</param>
        /// <returns>The loaded object.</returns>
        [OperationContract(Name = "LoadNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScannerType LoadNi(string strPathName);

        /// <summary>Method to load the 'ScannerType' object from the database.</summary>
        /// <param name="nOid">The database identifier of the object to be loaded.</param>
        /// <returns>The loaded object.</returns>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScannerType Load(int nOid);

        /// <summary>Method to load the 'ScannerType' object from the database.    This method does not perform data integrity checks, i.e. it
        /// is possible to access all properties of the object without triggering any exception.    This is useful for diagnostics.</summary>
        /// <param name="nOid">The database identifier of the object to be loaded.</param>
        /// <returns>The loaded object.</returns>
        [OperationContract(Name = "LoadFromIdNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ScannerType LoadNi(int nOid);
    }
}
