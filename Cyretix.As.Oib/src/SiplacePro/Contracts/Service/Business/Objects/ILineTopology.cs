/*
 * Declares the WCF service contract for a LineTopology. It covers reloading and creating a
 * topology, reading its first production line section through two distinct operations, reading its
 * device count, and editing its ordered list of line sections. Operations on an existing topology
 * take object, parent and server ids. Each comes as an obsolete int form and a _Long form meant
 * for current callers. Faults arrive as a typed SiplaceProInterfaceFault, and the contract
 * requires a session-capable binding.
 */
using System.ServiceModel;
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Existing clients depend on the namespace and the explicit operation names. Inheriting
    /// IChannelPing adds that interface's operations to this contract.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineTopology", SessionMode = SessionMode.Required)]
    public interface ILineTopology : IChannelPing
    {
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineTopology Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineTopology Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Obsolete without a message. The _Int forms pass the association as an int rather than an
        /// AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is given here or on its long twin, so these operations are published under their
        /// method names.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// The creation operations take no ids and need no long variant. CreateWithInitialData
        /// receives a LineTopology as initial data.
        /// </summary>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineTopology Create();
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineTopology CreateWithInitialData(LineTopology dcInitializeData);
        /// <summary>
        /// get_FirstProductionLineSectionNi and get_FirstProductionLineSection are separate
        /// operations with identical parameters, each returning a LineSection. A caller picks one
        /// by name alone, and each has its own long twin.
        /// </summary>
        [OperationContract(Name = "get_FirstProductionLineSectionNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineSection get_FirstProductionLineSectionNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_FirstProductionLineSectionNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSection get_FirstProductionLineSectionNi_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "get_FirstProductionLineSection"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineSection get_FirstProductionLineSection(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_FirstProductionLineSection_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSection get_FirstProductionLineSection_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// The count comes back as int in both forms; only the id arguments widen to long.
        /// </summary>
        [OperationContract(Name = "get_DeviceCount"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_DeviceCount(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "get_DeviceCount_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_DeviceCount_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// In the section-list edits, Add takes a nullable value as wide as the ids. Remove uses an
        /// int index, and Swap and Move use int keys, which remain int in the _Long forms.
        /// </summary>
        [OperationContract(Name = "LineSectionsAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSectionsAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name = "LineSectionsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSectionsAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name = "LineSectionsRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSectionsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name = "LineSectionsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSectionsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        [OperationContract(Name = "LineSectionsClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSectionsClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "LineSectionsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSectionsClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Swap exchanges the entries at two keys, whereas Move takes one entry from nKeyFrom to
        /// nKeyTo.
        /// </summary>
        [OperationContract(Name = "LineSectionsSwap"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSectionsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "LineSectionsSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSectionsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "LineSectionsMove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSectionsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        [OperationContract(Name = "LineSectionsMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSectionsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
