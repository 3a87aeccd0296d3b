/*
 * Declares the session-bound WCF operations for one GroupGridMissing object. The contract handles
 * its state as four integers: a first row, a number of rows, a first column and a number of
 * columns. The object can be created with those values, with no input, or from a filled data
 * contract. After that, it is reloaded and changed by the triple nOid, nParentId and nServerId,
 * one setter per value.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroupGridMissing")]
    public interface IGroupGridMissing
    {
        /// <summary>
        /// Unlike the CreateInitialized of IGroup and IGroupGrid, this one is not marked Obsolete.
        /// All four arguments are nullable and may be passed as null.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing CreateInitialized(System.Nullable<int> nFirstRow, System.Nullable<int> nNumberOfRows, System.Nullable<int> nFirstColumn, System.Nullable<int> nNumberOfColumns);
        /// <summary>
        /// Returns the service's current object for the triple, which is how the client reads back
        /// the void setters below.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGridMissing dcInitializeData);
        /// <summary>
        /// Each setter takes a plain int, so none of the four values can be set back to null
        /// through this contract, even though CreateInitialized accepts null for them.
        /// </summary>
        [OperationContract(Name = "set_FirstRow")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstRow(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_NumberOfRows")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfRows(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_FirstColumn")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FirstColumn(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_NumberOfColumns")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfColumns(int nOid, int nParentId, int nServerId, int value);
    }
}
