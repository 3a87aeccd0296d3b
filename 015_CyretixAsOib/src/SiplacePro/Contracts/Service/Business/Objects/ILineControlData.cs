/*
 * Declares a session-bound WCF service contract for LineControlData objects. Clients create
 * instances, reload one by a three-part id, report association changes, and add, remove or clear
 * entries in three keyed collections. Every operation declared here lists the same fault type, so
 * failures reach clients as typed SOAP faults. Most operations come in pairs: an obsolete 32-bit
 * id form and a _Long form, each under its own wire name so both stay callable on one endpoint.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open an endpoint whose binding cannot carry a
    /// session, so any binding configured for this contract must be session-capable.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required,
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineControlData")]
    public interface ILineControlData : IChannelPing
    {
        /// <summary>
        /// Operation names are set explicitly because they form the message action on the wire.
        /// Renaming one breaks clients built against the old name, even if the C# method name stays
        /// the same.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData CreateInitialized();

        /// <summary>
        /// Obsolete only warns C# callers at compile time; the int form is still a live operation.
        /// Its ids are 32-bit, so an id such as 3000000000, which is above int.MaxValue of
        /// 2147483647, can only be sent through Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineControlData Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes the same three-part id as Reload but as long values. It is exposed under a
        /// distinct name because WCF does not allow two operations with one name in a contract.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Passes the association as an AssociationId value, unlike the _Int variants, which pass
        /// it as a plain int. It is marked obsolete with no replacement message.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// No Name is given here or on the next operation, so WCF uses the method name itself. That
        /// name already differs from AssociationChanged, which keeps the operation names unique.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only this variant combines long ids with the int association code.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create, CreateInitialized and CreateWithInitialData come in one form only, since they
        /// take no id.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData Create();

        /// <summary>
        /// The argument is serialized by value to the service, so changes made there reach the
        /// caller only through the returned object.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        LineControlData CreateWithInitialData(LineControlData dcInitializeData);

        /// <summary>
        /// key1 and value1 are nullable, so a caller may send either one as null. The three id
        /// parameters come first on every collection operation.
        /// </summary>
        [OperationContract(Name = "DownloadDataAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DownloadDataAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        [OperationContract(Name = "DownloadDataRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DownloadDataRemove(int nOid, int nParentId, int nServerId, int? key1);

        /// <summary>
        /// Clear takes only the three-part id and no key.
        /// </summary>
        [OperationContract(Name = "DownloadDataClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void DownloadDataClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long forms widen the key and value as well as the ids, so a key above int.MaxValue
        /// can only be sent through these operations.
        /// </summary>
        [OperationContract(Name = "DownloadDataAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);

        [OperationContract(Name = "DownloadDataRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataRemove_Long(long nOid, long nParentId, long nServerId, long? key1);

        [OperationContract(Name = "DownloadDataClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void DownloadDataClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// NextManufacturedData repeats the DownloadData add, remove and clear set with the same
        /// parameter shapes and obsolete int forms.
        /// </summary>
        [OperationContract(Name = "NextManufacturedDataAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedDataAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        [OperationContract(Name = "NextManufacturedDataRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedDataRemove(int nOid, int nParentId, int nServerId, int? key1);

        [OperationContract(Name = "NextManufacturedDataClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void NextManufacturedDataClear(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "NextManufacturedDataAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);

        [OperationContract(Name = "NextManufacturedDataRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataRemove_Long(long nOid, long nParentId, long nServerId, long? key1);

        [OperationContract(Name = "NextManufacturedDataClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void NextManufacturedDataClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// ConnectionInformation follows the same add, remove and clear pattern, again in int and
        /// long forms.
        /// </summary>
        [OperationContract(Name = "ConnectionInformationAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConnectionInformationAdd(int nOid, int nParentId, int nServerId, int? key1, int? value1);

        [OperationContract(Name = "ConnectionInformationRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConnectionInformationRemove(int nOid, int nParentId, int nServerId, int? key1);

        [OperationContract(Name = "ConnectionInformationClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConnectionInformationClear(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "ConnectionInformationAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationAdd_Long(long nOid, long nParentId, long nServerId, long? key1, long? value1);

        [OperationContract(Name = "ConnectionInformationRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationRemove_Long(long nOid, long nParentId, long nServerId, long? key1);

        /// <summary>
        /// A new operation added here needs its own unique Name, and, to match the rest, the same
        /// fault contract attribute.
        /// </summary>
        [OperationContract(Name = "ConnectionInformationClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConnectionInformationClear_Long(long nOid, long nParentId, long nServerId);
    }
}
