/*
 * Declares the session-bound WCF operations a client uses to create, reload and edit one Group
 * object held by the service. Once one of Create, CreateWithInitialData or CreateInitialized has
 * returned a Group, later calls name an existing object by the triple nOid, nParentId and
 * nServerId. Each setter changes a single property and returns nothing. SessionMode.Required means
 * the binding must support sessions, so calls on one proxy share one server session. A failing
 * call reaches the client as a FaultException carrying SiplaceProInterfaceFault.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using type = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The Namespace string is part of the wire contract, so changing it breaks clients built
    /// against the current value. The same holds for each Name given to an operation below, which
    /// fixes the wire name independently of the C# method name.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGroup")]
    public interface IGroup
    {
        /// <summary>
        /// Marked Obsolete, so callers compiling against it get a warning, but the operation is
        /// still exposed. Every argument except objLead is nullable and may be passed as null; what
        /// a null means is decided by the service. objLead must always be an int, although set_Lead
        /// accepts null.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group CreateInitialized(System.Nullable<int> nNumberOfLeads, System.Nullable<double> dPitch, System.Nullable<double> dAngle, System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dPitchLimitError, System.Nullable<double> dOffsetZ, System.Nullable<double> dColinearityTolerance, System.Nullable<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType> objLeadType, int objLead);
        /// <summary>
        /// Returns the service's current Group for the triple. The setters below return nothing, so
        /// within this contract this is the call that reads their effect back.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Obsolete form that takes the AssociationId type. AssociationChanged_Int is the
        /// non-obsolete counterpart and passes the id as a plain int.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// No Name is set here, so the wire name is the method name itself, AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Takes no arguments, so every value in the returned Group comes from the service.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group Create();
        /// <summary>
        /// dcInitializeData is input only. The returned Group is deserialized as a separate
        /// instance on the client, so read the resulting values from it rather than from the
        /// argument.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group dcInitializeData);
        /// <summary>
        /// From here on, each setter sends one value for one property of the object named by the
        /// triple. There is no batch setter, so updating several properties of an existing Group
        /// takes one round trip each.
        /// </summary>
        [OperationContract(Name = "set_NumberOfLeads")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NumberOfLeads(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_Pitch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pitch(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_PitchLimitError")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PitchLimitError(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_ColinearityTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ColinearityTolerance(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Takes a bool, unlike the numeric setters around it. The spelling Symetrical is part of
        /// the wire name, and changing it breaks existing clients.
        /// </summary>
        [OperationContract(Name = "set_SymetricalPitchLimits")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SymetricalPitchLimits(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name = "set_PitchLimitErrorY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PitchLimitErrorY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name = "set_Alignment")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Alignment(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Non-obsolete way to set the lead type. It passes an int instead of the LeadType type
        /// used by the obsolete set_LeadType below.
        /// </summary>
        [OperationContract(Name = "set_LeadType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_LeadType_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name = "set_LeadType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete]
        void set_LeadType(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.LeadType value);
        /// <summary>
        /// value is nullable, so the lead can be cleared here, unlike the objLead argument of
        /// CreateInitialized.
        /// </summary>
        [OperationContract(Name = "set_Lead")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Lead(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// Name is the only Group property this contract reads on its own. Every other value comes
        /// back only inside the Group returned by Reload or the create calls.
        /// </summary>
        [OperationContract(Name = "get_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_Name(int nOid, int nParentId, int nServerId);
        [OperationContract(Name = "set_Name")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Name(int nOid, int nParentId, int nServerId, string value);
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
    }
}
