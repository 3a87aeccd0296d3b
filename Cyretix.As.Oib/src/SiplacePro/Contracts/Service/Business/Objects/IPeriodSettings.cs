/*
 * Declares a session-bound WCF service contract for reloading, creating and editing
 * PeriodSettings. It covers two boolean flags, two Int32 settings and the SequenceCounters
 * collection, with add, remove, clear, swap and move calls. Every operation except the create
 * calls has at least one obsolete form with Int32 identifiers and a _Long form with Int64
 * identifiers. In the _Long forms only the identifiers widen, plus the return value of
 * SequenceCountersAdd2_Long; property values, indexes and keys stay Int32. Each operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required means only bindings that support sessions can carry this contract. The
    /// Namespace is part of every action, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPeriodSettings", SessionMode=SessionMode.Required)]
    public interface IPeriodSettings : IChannelPing
    {
        /// <summary>
        /// The explicit Name keeps the wire operation name stable; Obsolete makes callers compiling
        /// against it see a warning pointing to the long-OID form.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PeriodSettings Reload(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
        
        /// <summary>
        /// Returns the PeriodSettings data contract for the object picked by three Int64
        /// identifiers.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PeriodSettings Reload_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

        /// <summary>
        /// Obsolete with no message and typed AssociationId; the two variants below pass the
        /// association as a plain Int32.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId,  AssociationId aid);
        
		/// <summary>
		/// With no Name set, the wire operation name is the method name, which keeps it distinct
		/// from AssociationChanged.
		/// </summary>
		[OperationContract()]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		void AssociationChanged_Int(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId,  System.Int32 aid);
        
        /// <summary>
        /// Only the identifiers are Int64; aid remains Int32.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 aid);

        /// <summary>
        /// Create takes no identifiers, so it and CreateWithInitialData have no Int32/Int64 pair.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PeriodSettings Create();
        
        /// <summary>
        /// A whole PeriodSettings is sent as dcInitializeData and one is returned, so its
        /// serialized form must match on both ends.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PeriodSettings CreateWithInitialData(PeriodSettings dcInitializeData);

        /// <summary>
        /// Setters are void: the three identifiers pick the object and value is the new value, so a
        /// failure reaches the caller only as the declared fault.
        /// </summary>
        [OperationContract(Name = "set_Periodically")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Periodically(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, bool value);
        
        [OperationContract(Name = "set_Periodically_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Periodically_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, bool value);

        /// <summary>
        /// value is Int32 here and stays Int32 in set_Period_Long; only the identifiers widen.
        /// </summary>
        [OperationContract(Name = "set_Period")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Period(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
        
        /// <summary>
        /// Same for set_NumberOfActions_Long below: an Int32 value with Int64 identifiers.
        /// </summary>
        [OperationContract(Name = "set_Period_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Period_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

        [OperationContract(Name = "set_Sequentially")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Sequentially(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, bool value);
        
        [OperationContract(Name = "set_Sequentially_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Sequentially_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, bool value);

        /// <summary>
        /// NumberOfActions is an Int32 in both forms; the contract sets no range for it.
        /// </summary>
        [OperationContract(Name = "set_NumberOfActions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_NumberOfActions(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
        
        [OperationContract(Name = "set_NumberOfActions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfActions_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Differs from SequenceCountersAdd only in returning an Int32 to the caller instead of
        /// void, which is why it needs its own operation name.
        /// </summary>
        [OperationContract(Name = "SequenceCountersAdd2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 SequenceCountersAdd2(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
        
        /// <summary>
        /// The return value widens to Int64 along with the identifiers, while the added value stays
        /// Int32, so a caller moving to this form must also widen whatever holds the result.
        /// </summary>
        [OperationContract(Name = "SequenceCountersAdd2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int64 SequenceCountersAdd2_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

        /// <summary>
        /// Adds value without returning anything to the caller; use SequenceCountersAdd2 when the
        /// caller needs the returned number.
        /// </summary>
        [OperationContract(Name = "SequenceCountersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SequenceCountersAdd(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 value);
        
        [OperationContract(Name = "SequenceCountersAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SequenceCountersAdd_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 value);

        /// <summary>
        /// nIndex stays Int32 in both forms, so positions in SequenceCounters are addressed with
        /// Int32 even when the object uses Int64 identifiers.
        /// </summary>
        [OperationContract(Name = "SequenceCountersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SequenceCountersRemove(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 nIndex);
        
        [OperationContract(Name = "SequenceCountersRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SequenceCountersRemove_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 nIndex);

        /// <summary>
        /// Takes only the three identifiers, since it empties the whole collection rather than
        /// acting on one entry.
        /// </summary>
        [OperationContract(Name = "SequenceCountersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SequenceCountersClear(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId);
        
        [OperationContract(Name = "SequenceCountersClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SequenceCountersClear_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId);

        /// <summary>
        /// Both keys are Int32 in both forms.
        /// </summary>
        [OperationContract(Name = "SequenceCountersSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SequenceCountersSwap(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 nKey1, System.Int32 nKey2);
        
        [OperationContract(Name = "SequenceCountersSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SequenceCountersSwap_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 nKey1, System.Int32 nKey2);

        /// <summary>
        /// nKeyFrom and nKeyTo name the source and target of the move; they stay Int32 in
        /// SequenceCountersMove_Long.
        /// </summary>
        [OperationContract(Name = "SequenceCountersMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SequenceCountersMove(System.Int32 nOid, System.Int32 nParentId, System.Int32 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);
        
        [OperationContract(Name = "SequenceCountersMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SequenceCountersMove_Long(System.Int64 nOid, System.Int64 nParentId, System.Int64 nServerId, System.Int32 nKeyFrom, System.Int32 nKeyTo);
    }
}
