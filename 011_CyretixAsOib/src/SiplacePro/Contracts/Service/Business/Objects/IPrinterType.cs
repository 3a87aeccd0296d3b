namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.Linq;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Reports.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    /// This contract holds only loaders. Load and LoadNi are each overloaded by path and by id, and
    /// WCF needs a unique name per operation, so they are exposed as Load, LoadFromId, LoadNi and
    /// LoadFromIdNi; without those Names the contract fails to load. Only the Ni variants carry
    /// ReferencePreservingDataContractFormat. A session-capable binding is required.
    /// </summary>
    [ServiceContract(Namespace = "http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterType", SessionMode = SessionMode.Required)]
    public interface IPrinterType
    {
        #region Constructors

        /// <summary>Loads a new instance of the Printer type from the database.</summary>
        /// <param name="strPathName">The path and filename to load the data of the object from.</param>
        /// <returns>
        ///   The <see cref="PrinterType" />.
        /// </returns>
        [OperationContract(Name = "Load"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType Load(string strPathName);

        /// <summary>LoadNi a new instance of the Printer type from the database.</summary>
        /// <param name="strPathName">The path and filename to load the data of the object from.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "LoadNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType LoadNi(string strPathName);

        /// <summary>Loads a new instance of the Printer type from the database.</summary>
        /// <param name="nOid">The id of the object to load.</param>
        /// <returns>The <see cref="PrinterType" />.</returns>
        [OperationContract(Name = "LoadFromId"), FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType Load(int nOid);

        /// <summary>LoadNi a new instance of the Printer type from the database.</summary>
        /// <param name="nOid">The id of the object to load.</param>
        /// <returns>The created instance.</returns>
        [OperationContract(Name = "LoadFromIdNi"), ReferencePreservingDataContractFormat, FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterType LoadNi(int nOid);

        #endregion
    }
}
