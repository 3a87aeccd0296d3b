/*
 * Declares the session-bound WCF operations for one GroupType object. A client can create it,
 * reload it by the triple nOid, nParentId and nServerId, read and change its name, and set its
 * group. It can also create a further object from a group type value, which is returned typed only
 * as ObjectBase. As in the other contracts here, calls on one proxy share a server session, and
 * failures arrive as SiplaceProInterfaceFault faults.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroupType")]
    public interface IGroupType
    {
        /// <summary>
        /// objGroup is a plain int and cannot be null here, whereas set_Group accepts null.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType CreateInitialized(int objGroup);
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType dcInitializeData);
        /// <summary>
        /// Obsolete. It takes GroupType from the Types namespace, which is a different type from
        /// the GroupType data object returned by Create and Reload. The result is typed only as
        /// ObjectBase.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.GroupType newVal);
        /// <summary>
        /// Non-obsolete counterpart of NewGroupType that passes the type value as an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewGroupType_Int(int nOid, int nParentId, int nServerId, int newVal);
        /// <summary>
        /// Name is the only value this contract reads on its own; the rest comes back through
        /// Reload.
        /// </summary>
        [OperationContract(Name = "get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "set_Group")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Group(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
    }
}
