/*
 * Declares the WCF service contract through which a client reloads, creates and edits a
 * LineSection and its ordered list of line slots. Each operation on an existing section names it
 * by three ids: object, parent and server. Each such operation has an obsolete int form and a
 * _Long form, and callers are pointed to the long one. Any operation can report failure as a typed
 * SiplaceProInterfaceFault. SessionMode.Required means the service only works over a binding that
 * supports sessions; opening it over a sessionless binding throws.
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
    /// The Namespace string and the explicit operation Names together form the wire contract.
    /// Changing either breaks clients built against the current names, even when the C# signatures
    /// stay the same.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILineSection", SessionMode = SessionMode.Required)]
    public interface ILineSection : IChannelPing
    {
        /// <summary>
        /// The int overload and its _Long twin carry distinct operation Names because WCF needs a
        /// unique name for each operation in a contract. Both return a LineSection.
        /// </summary>
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        LineSection Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSection Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Marked Obsolete with no message, so callers get only a generic warning. The _Int forms
        /// below take the association as a plain int instead of an AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is set here, so the wire name follows the C# method name, and renaming the
        /// method changes the contract.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Create and CreateWithInitialData take no ids, so they have no int/long pair. The second
        /// takes a LineSection as its initial data.
        /// </summary>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSection Create();
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        LineSection CreateWithInitialData(LineSection dcInitializeData);
        /// <summary>
        /// Setter operations take the three ids first and the new value last. The value stays a
        /// string in both forms.
        /// </summary>
        [OperationContract(Name = "set_Name"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "set_Name_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name_Long(long nOid, long nParentId, long nServerId, string value);
        [OperationContract(Name = "set_Description"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Description(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "set_Description_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Description_Long(long nOid, long nParentId, long nServerId, string value);
        /// <summary>
        /// In the slot-list edits, Add takes a nullable value whose width follows the overload.
        /// Remove addresses an entry by int index, and Swap and Move by int keys; these stay int
        /// even in the _Long forms, where only the ids widen.
        /// </summary>
        [OperationContract(Name = "LineSlotsAdd"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSlotsAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        [OperationContract(Name = "LineSlotsAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        [OperationContract(Name = "LineSlotsRemove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSlotsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        [OperationContract(Name = "LineSlotsRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        [OperationContract(Name = "LineSlotsClear"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSlotsClear(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "LineSlotsClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsClear_Long(long nOid, long nParentId, long nServerId);
        [OperationContract(Name = "LineSlotsSwap"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSlotsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        [OperationContract(Name = "LineSlotsSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        /// <summary>
        /// Move names a source and a target key, whereas Swap names two keys to exchange.
        /// </summary>
        [OperationContract(Name = "LineSlotsMove"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LineSlotsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        [OperationContract(Name = "LineSlotsMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void LineSlotsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
