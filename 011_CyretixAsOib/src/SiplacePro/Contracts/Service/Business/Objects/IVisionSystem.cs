/*
 * Declares the session-bound WCF contract for creating VisionSystem objects, reloading them and
 * reading or changing their StaticVisionSystem link. Operations on an existing object all take the
 * same three ints: nOid, nParentId and nServerId. The get_/set_ operation names mirror property
 * accessors. Every operation's wire name is fixed by Name, and every operation can fault with
 * SiplaceProInterfaceFault.
 */
using System;
using System.Messaging;
using System.Transactions;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using StaticShapeType = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.StaticShapeType;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Requires a session-capable binding. The Namespace value is part of the message format, so
    /// changing it breaks existing clients.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode	= System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVisionSystem")]
    public interface IVisionSystem
    {
        
        /// <summary>
        /// One of three creation operations; this one, like Create, takes no arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem CreateInitialized();
        
        /// <summary>
        /// Returns a VisionSystem for the object addressed by the three ints.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Obsolete form that takes the association as AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Passes the association as int aid where the obsolete form uses AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem Create();

        /// <summary>
        /// Takes a VisionSystem data contract as input and returns a VisionSystem.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystem dcInitializeData);
        
        /// <summary>
        /// Same arguments and result as get_StaticVisionSystem; it differs by the
        /// ReferencePreservingDataContractFormat attribute and its wire name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemNi")]
        [ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystemNi(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem get_StaticVisionSystem(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// The getter returns a StaticVisionSystem object, while this setter takes a nullable int,
        /// so null can be sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystem")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticVisionSystem(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Takes nCouplerOid as a nullable int, yet get_StaticVisionSystemRef returns a plain int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_StaticVisionSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticVisionSystemRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Returns a non-nullable int, so its result type has no way to express null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_StaticVisionSystemRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int get_StaticVisionSystemRef(int nOid, int nParentId, int nServerId);
    }
}
