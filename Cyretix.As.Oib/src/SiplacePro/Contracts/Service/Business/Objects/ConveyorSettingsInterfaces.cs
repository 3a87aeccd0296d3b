/*
 * Declares four WCF service contracts through which a client reads, creates and edits conveyor
 * clamping, handling, lane assignment and shuttle option objects held by a remote service. Each
 * contract requires a session and inherits the ping operation of IChannelPing, so a client opens
 * one sessionful channel per contract and makes its calls on it. Every operation except Create and
 * CreateWithInitialData names its target object by the triple of object id, parent id and server
 * id, and returns a data contract, a number or nothing. Many operations come as an obsolete int-id
 * form beside a _Long form with wider ids, and every operation declares SiplaceProInterfaceFault
 * as its fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    /// <summary>Represents a service channel that requires an open and possibly closed session and that supports pinging.</summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "ConveyorClampingSettings", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IConveyorClampingSettings : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns the ConveyorClampingSettings data contract for the object named by the id
        /// triple. Name fixes the wire operation name to "Reload", so renaming the C# method alone
        /// does not change the message a service expects. Obsolete only makes the compiler warn
        /// callers; the operation stays in the contract and on the wire. All three ids are int
        /// here, so an id above int.MaxValue cannot be addressed through this form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id replacement for Reload, with its own wire name "Reload_Long". Because the two
        /// have different names, they are separate operations that a service can serve side by
        /// side. A failure the service reports as SiplaceProInterfaceFault reaches a WCF client as
        /// FaultException&lt;SiplaceProInterfaceFault&gt; rather than as a plain communication
        /// error.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This overload passes the association as an AssociationId data type, while the _Int
        /// overloads below pass a plain int. Obsolete here carries no message, so the compiler
        /// warning names no replacement. The operation returns nothing, so a caller gets no result
        /// back from it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// OperationContract has no Name here, so WCF takes the wire operation name from the method
        /// name. Renaming this method therefore changes the contract and breaks clients built
        /// against the old name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three object ids are widened to long; aid stays int in this long form. A caller
        /// that moves off AssociationChanged_Int changes the id types but keeps its association
        /// value as it is. Like the other void operations, it still waits for a reply, so a fault
        /// declared for it can reach the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create takes no id triple, so it is the one way here to get a new object without first
        /// naming an existing one. It returns the ConveyorClampingSettings data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings Create();
        
        /// <summary>
        /// Same result as Create, but the caller passes a ConveyorClampingSettings data contract as
        /// dcInitializeData. The object must be serializable as that data contract, because it
        /// travels over the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorClampingSettings dcInitializeData);
        
        /// <summary>
        /// Clamping settings expose only _Long setters; no int-id setter for them is declared. Each
        /// velocity is sent as a double together with the id triple of the target object. The
        /// contract sets no range, so checking the value is left to the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardReleaseVelocity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardReleaseVelocity_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Same call shape as set_BoardReleaseVelocity_Long: id triple plus a double, no return
        /// value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardLiftingVelocity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardLiftingVelocity_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Third velocity setter with the same call shape. A client changing several velocities
        /// makes one service call for each.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_BoardClampingVelocity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardClampingVelocity_Long(long nOid, long nParentId, long nServerId, double value);
    }
    
    /// <summary>Represents a service channel that requires an open and possibly closed session and that supports pinging.</summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "ConveyorHandlingSettings", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IConveyorHandlingSettings : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The handling settings contract repeats the Reload pattern of IConveyorClampingSettings
        /// but returns ConveyorHandlingSettings. Wire names can repeat across contracts because
        /// each contract has its own namespace string. Changing that string would break clients
        /// built against it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id Reload for handling settings. A client that has moved to long ids should call
        /// this operation instead of the obsolete int form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete overload with an AssociationId argument, same shape as in the clamping
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int-id association change with no explicit Name, so its wire name is the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long object ids with an int aid, matching the clamping contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a handling settings object without any id triple and returns its data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings Create();
        
        /// <summary>
        /// Takes a ConveyorHandlingSettings data contract as dcInitializeData and returns a
        /// ConveyorHandlingSettings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorHandlingSettings dcInitializeData);
        
        /// <summary>
        /// The only setter in this contract: a bool for the object named by the id triple. No
        /// int-id form of it is declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomClampingSettings_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseCustomClampingSettings_Long(long nOid, long nParentId, long nServerId, bool value);
    }
    
    /// <summary>Represents a service channel that requires an open and possibly closed session and that supports pinging.</summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "ConveyorLaneAssignment", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IConveyorLaneAssignment : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Lane assignment Reload, returning ConveyorLaneAssignment for the id triple. Unlike the
        /// two contracts above, this one also declares int-id setters and parent getters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id Reload for lane assignments, under the wire name "Reload_Long".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete AssociationChanged with an AssociationId argument, as in the other contracts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int-id association change; its wire name comes from the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long object ids, int aid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a lane assignment with no id triple and returns its data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment Create();
        
        /// <summary>
        /// Creates a lane assignment from a caller-supplied ConveyorLaneAssignment data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment dcInitializeData);
        
        /// <summary>
        /// Sets the device lane id of the lane assignment named by an int id triple. The value is
        /// an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceLaneId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeviceLaneId(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// In the long form only the id triple widens; the lane id value stays int. Code moving off
        /// set_DeviceLaneId keeps its lane value type unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DeviceLaneId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DeviceLaneId_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Int-id setter for the section lane id, obsolete in favour of set_SectionLaneId_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SectionLaneId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SectionLaneId(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Long id triple with an int section lane id, same as set_DeviceLaneId_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SectionLaneId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SectionLaneId_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Returns a LineDevice data contract for the parent of the lane assignment. "Ni" is part
        /// of the wire name and is distinct from get_ParentLineDevice, so the two are separate
        /// operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentLineDeviceNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDeviceNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Parent getter without the Ni suffix, also returning LineDevice for an int id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentLineDevice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDevice(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_ParentLineDeviceNi, with the wire name
        /// "get_ParentLineDeviceNi_Long".
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentLineDeviceNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDeviceNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id counterpart of get_ParentLineDevice. A client using long ids should pick between
        /// the Ni and plain forms by those wire names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentLineDevice_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice get_ParentLineDevice_Long(long nOid, long nParentId, long nServerId);
    }
    
    /// <summary>Represents a service channel that requires an open and possibly closed session and that supports pinging.</summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "ConveyorShuttleOption", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IConveyorShuttleOption : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Shuttle option Reload, returning ConveyorShuttleOption for an int id triple. This
        /// contract carries the most operations here, adding reference getters and setters, parent
        /// getters and lane settings list operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id Reload returning ConveyorShuttleOption.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Obsolete AssociationChanged with an AssociationId argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Int-id association change; wire name taken from the method name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long object ids, int aid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a shuttle option with no id triple and returns its data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption Create();
        
        /// <summary>
        /// Creates a shuttle option from a caller-supplied ConveyorShuttleOption data contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorShuttleOption dcInitializeData);
        
        /// <summary>
        /// Returns the StaticConveyorShuttleOption data contract linked to this shuttle option. The
        /// Ni and plain forms are separate operations with distinct wire names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticShuttleOptionNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption get_StaticShuttleOptionNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Plain form of the static shuttle option getter for int ids, also returning
        /// StaticConveyorShuttleOption.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticShuttleOption")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption get_StaticShuttleOption(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The value is a Nullable&lt;int&gt;, so a caller may pass null as well as an int. What
        /// null does is decided by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticShuttleOption")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticShuttleOption(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Same Nullable&lt;int&gt; argument shape as set_StaticShuttleOption, but the parameter is
        /// named nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticShuttleOptionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StaticShuttleOptionRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int rather than a data contract, and the return type is not nullable, so
        /// this signature cannot return null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticShuttleOptionRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StaticShuttleOptionRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_StaticShuttleOptionNi, returning StaticConveyorShuttleOption.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticShuttleOptionNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption get_StaticShuttleOptionNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id form of get_StaticShuttleOption.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticShuttleOption_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption get_StaticShuttleOption_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Here both the ids and the nullable value widen to long, unlike the lane setters, whose
        /// values stay int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticShuttleOption_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticShuttleOption_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Long-id reference setter taking a Nullable&lt;long&gt; nCouplerOid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticShuttleOptionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticShuttleOptionRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable long, matching the widened value in
        /// set_StaticShuttleOptionRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticShuttleOptionRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StaticShuttleOptionRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns a StationInLine data contract for the parent of the shuttle option, addressed by
        /// int ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentStationInLineNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLineNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Plain form of the parent station getter, separate on the wire from the Ni form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentStationInLine")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLine(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns the parent as an int rather than a StationInLine. No setter for the parent is
        /// declared in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentStationInLineRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ParentStationInLineRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Long-id form of get_ParentStationInLineNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentStationInLineNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLineNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Long-id form of get_ParentStationInLine.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentStationInLine_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationInLine get_ParentStationInLine_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns a long, matching the widened ids of the _Long operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_ParentStationInLineRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_ParentStationInLineRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets a bool flag on the shuttle option named by an int id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseLaneSettingsOfNeighbourDevice")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_UseLaneSettingsOfNeighbourDevice(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Long-id form of the flag setter; the value stays bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseLaneSettingsOfNeighbourDevice_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseLaneSettingsOfNeighbourDevice_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// First of the lane settings list operations. Each call changes the list in one round trip
        /// with no return value, so a client that needs the new list state must read it again, for
        /// example with Reload. Add takes a Nullable&lt;int&gt; value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LaneSettingsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Removes by position: nIndex addresses a list slot, not an object id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LaneSettingsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Clears the lane settings list of the shuttle option named by the id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LaneSettingsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Swap takes two int keys, and Move below takes an int from-key and to-key. With a list of
        /// three entries, swapping keys 0 and 2 would exchange the first and last entries, if the
        /// keys are positions as nIndex is for Remove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LaneSettingsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves one entry from nKeyFrom to nKeyTo on the object named by the int id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void LaneSettingsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Long form of Add; the added value also widens to Nullable&lt;long&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LaneSettingsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Only the ids widen in the long form; nIndex stays int, so list positions keep the same
        /// type as in LaneSettingsRemove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LaneSettingsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Long-id clear of the lane settings list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LaneSettingsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Keys stay int in the long form, matching LaneSettingsSwap.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LaneSettingsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Long-id move; nKeyFrom and nKeyTo stay int as in LaneSettingsMove.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LaneSettingsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void LaneSettingsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
