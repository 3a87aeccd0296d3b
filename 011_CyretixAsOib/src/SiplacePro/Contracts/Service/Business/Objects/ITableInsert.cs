/*
 * Declares a session-bound WCF service contract for a table-insert business object. Clients create
 * one through CreateInitialized, Create or CreateWithInitialData. Every later call then names it
 * by the same three integers (nOid, nParentId, nServerId) to reload it, to read or change its
 * insert type, or to read or change its table link. Every operation can report a
 * SiplaceProInterfaceFault to the caller. Property access is exposed as get_ and set_ operations
 * with explicit wire names, and each obsolete enum-typed operation has a non-obsolete twin that
 * carries the value as a plain int.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Resources;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;




    /// <summary>
    /// SessionMode.Required makes WCF refuse bindings without session support, so all calls from
    /// one client proxy share one session. The Namespace is a base URI joined with the interface
    /// name, and changing either part changes the XML namespace that deployed clients and services
    /// must agree on.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "ITableInsert")]
    public interface ITableInsert
    {

        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert CreateInitialized();

        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Obsolete form that takes the AssociationId type, while AssociationChanged_Int below
        /// sends the same notice as an int. The Obsolete mark only raises a compiler warning at
        /// call sites; the operation stays part of the contract.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert Create();

        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableInsert dcInitializeData);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticTable GetStaticTable(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// newVal is Nullable, so a client may send no value at all; what happens on null is
        /// decided by the service implementation.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssignTable(int nOid, int nParentId, int nServerId, System.Nullable<int> newVal);

        [OperationContract(Name="get_TableInsertType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TableInsertType_Int(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_TableInsertType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TableInsertType_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name="get_TableInsertType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId get_TableInsertType(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_TableInsertType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void set_TableInsertType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.TableInsertTypeId value);

        /// <summary>
        /// Differs from get_Table only by the ReferencePreservingDataContractFormat attribute,
        /// which affects how the returned Table is serialized; both operations return the same
        /// type.
        /// </summary>
        [OperationContract(Name="get_TableNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_TableNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_Table")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Table get_Table(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="set_Table")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Table(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>
        /// set_Table and set_TableRef both accept a nullable int, but get_TableRef returns a plain
        /// int, so a reference read back can never arrive as null.
        /// </summary>
        [OperationContract(Name="set_TableRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TableRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);

        [OperationContract(Name="get_TableRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TableRef(int nOid, int nParentId, int nServerId);
    }
}
