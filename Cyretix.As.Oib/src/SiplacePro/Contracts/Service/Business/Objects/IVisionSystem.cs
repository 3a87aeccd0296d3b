/*
 * Declares a session-bound WCF service contract for vision system objects. Its operations create
 * new instances, reload one instance, report association changes, and read or assign the linked
 * static vision system. Every operation except the three create calls addresses an object by the
 * triple nOid, nParentId, nServerId. Most come as a pair: an obsolete form with int identifiers
 * and a _Long form with the same shape but 64-bit identifiers. Every operation declares
 * SiplaceProInterfaceFault, so clients can catch FaultException<SiplaceProInterfaceFault> for
 * errors raised by the service.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding without session support when the host or
    /// channel is opened, so calls through one proxy share a session. The Namespace is joined from
    /// two literals at compile time and prefixes every default action URI. Client and service must
    /// use the identical string, or calls will not match. Operations declared on IChannelPing are
    /// exposed on the same endpoint.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IV" +
        "isionSystem")]
    public interface IVisionSystem : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The explicit Name fixes the operation name on the wire. The C# method can be renamed
        /// freely, but changing Name breaks existing clients.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem CreateInitialized();
        
        /// <summary>
        /// An int OID tops out at 2,147,483,647, so an object whose id is 3,000,000,000 can only be
        /// reached through Reload_Long. This form still exists on the wire under the name Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same triple as Reload, widened to 64 bits. The distinct Name keeps it a separate
        /// operation, because WCF needs unique operation names within a contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This is the only association call that passes the change as an AssociationId. Obsolete
        /// carries no message here, so callers get a bare warning with no pointer to another
        /// method.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire name defaults to the method name AssociationChanged_Int,
        /// and renaming this method changes the contract. Here the association is passed as a plain
        /// int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// The 64-bit form widens only the object address; aid stays int. Both forms therefore
        /// carry the same range of association values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no input and returns a VisionSystem data contract built by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem Create();
        
        /// <summary>
        /// dcInitializeData is serialized to the service. Any changes the service makes reach the
        /// client only through the returned VisionSystem, not through the argument.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem dcInitializeData);
        
        /// <summary>
        /// Has the same signature and return type as get_StaticVisionSystem; the two differ only in
        /// their wire names.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystemNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit address form of the Ni getter.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystemNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns the linked StaticVisionSystem as a serialized data contract. Later changes on
        /// the service side do not update a copy already held by the client.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// 64-bit address form of the getter; the returned StaticVisionSystem is the same type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystem_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// value is Nullable&lt;int&gt;, so null is a valid argument on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_StaticVisionSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Here the value widens to Nullable&lt;long&gt; along with the address, unlike aid in
        /// AssociationChanged_Int_Long, which stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystem_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticVisionSystem_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Assigns the reference through nCouplerOid. That is a nullable int, so an id above
        /// int.MaxValue needs set_StaticVisionSystemRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        void set_StaticVisionSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Both the address and nCouplerOid are 64-bit here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticVisionSystemRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// The getter returns a plain int, which cannot carry null, unlike the nullable nCouplerOid
        /// that the setter accepts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        int get_StaticVisionSystemRef(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Returns long, matching the widened nCouplerOid of set_StaticVisionSystemRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StaticVisionSystemRef_Long(long nOid, long nParentId, long nServerId);
    }
}
