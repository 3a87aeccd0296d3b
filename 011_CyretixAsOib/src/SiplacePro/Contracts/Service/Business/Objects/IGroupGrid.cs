/*
 * Declares the session-bound WCF operations for one GroupGrid object. A client can create it,
 * reload it by the triple nOid, nParentId and nServerId, and change its properties one setter at a
 * time. It can also edit, in place on the service, the list the operations call GroupGridsMissing.
 * Besides Name, NumberOfLeads and NumberOfGroups are the only values read individually; everything
 * else is read back through Reload. As in IGroup, calls on one proxy share one server session, and
 * failures arrive as SiplaceProInterfaceFault faults.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Namespace differs from the other contracts here only in its last segment. Like each
    /// operation Name below, it is part of the wire identity and has to stay fixed for existing
    /// clients.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroupGrid")]
    public interface IGroupGrid
    {
        /// <summary>
        /// Obsolete. It takes grid geometry plus dGroupPitch but no lead count or group count;
        /// those two are given values only through set_NumberOfLeads and set_NumberOfGroups.
        /// objLead is a plain int and cannot be null, whereas set_Lead accepts null.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid CreateInitialized(System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dGroupPitch, System.Nullable<double> dPitch, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType> objLeadType, int objLead);
        /// <summary>
        /// Returns the service's current GroupGrid for the triple. This is how a client sees the
        /// effect of the void setters and list operations below.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is set, so the wire name defaults to AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid dcInitializeData);
        /// <summary>
        /// Obsolete, and takes the LeadType type. The result is typed only as the ObjectBase base
        /// class rather than GroupGrid, so a caller has to inspect what comes back.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewLeadType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType newVal);
        /// <summary>
        /// Non-obsolete counterpart of NewLeadType that passes the lead type as an int. Unlike
        /// set_LeadType_Int, it returns an object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase NewLeadType_Int(int nOid, int nParentId, int nServerId, int newVal);
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_GroupPitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_GroupPitch(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_PitchLimitError")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PitchLimitError(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_PitchLimitErrorY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PitchLimitErrorY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_SymetricalPitchLimits")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SymetricalPitchLimits(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name = "set_Alignment")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Alignment(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Returns the count directly, so a caller can check it without a full Reload of the grid.
        /// </summary>
        [OperationContract(Name = "get_NumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_NumberOfLeads(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_NumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfLeads(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "get_NumberOfGroups")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_NumberOfGroups(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Together with set_NumberOfLeads, this is how the two counts that CreateInitialized does
        /// not take get their values.
        /// </summary>
        [OperationContract(Name = "set_NumberOfGroups")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfGroups(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "set_LeadType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeadType_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_LeadType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_LeadType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType value);
        [OperationContract(Name = "set_Lead")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Lead(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// Starts the operations that edit the GroupGridsMissing list of the grid named by the
        /// triple, one change per call on the service. value is nullable, as in set_Lead.
        /// </summary>
        [OperationContract(Name = "GroupGridsMissingAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GroupGridsMissingAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// Removes by position nIndex, whereas Swap and Move below take keys. A caller must pass
        /// the kind of number each operation names.
        /// </summary>
        [OperationContract(Name = "GroupGridsMissingRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GroupGridsMissingRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// <summary>
        /// Empties the list in one round trip instead of one Remove call per entry.
        /// </summary>
        [OperationContract(Name = "GroupGridsMissingClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GroupGridsMissingClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Exchanges the entries named by nKey1 and nKey2. Passing the same key twice names one
        /// entry on both sides.
        /// </summary>
        [OperationContract(Name = "GroupGridsMissingSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GroupGridsMissingSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        /// <summary>
        /// Moves one entry from nKeyFrom to nKeyTo. The call is void, so a GroupGrid the client
        /// already holds is not updated; Reload fetches the current state.
        /// </summary>
        [OperationContract(Name = "GroupGridsMissingMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GroupGridsMissingMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}
