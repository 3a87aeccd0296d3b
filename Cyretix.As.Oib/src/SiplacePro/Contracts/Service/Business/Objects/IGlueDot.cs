/*
 * Declares the WCF service contract through which a client reloads, creates and edits GlueDot
 * objects on the server. An existing object is addressed by three ids, nOid, nParentId and
 * nServerId, which are sent with every call. Reload returns its current state, each set_ operation
 * writes one property, and AssociationChanged reports an association change. Every operation that
 * takes ids exists in an obsolete int form and a _Long form with long ids, and both remain
 * callable. Create and CreateWithInitialData need no ids and return the new GlueDot.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.Xml.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;
    
    /// <summary>
    /// SessionMode.Required makes WCF reject a binding that cannot carry a session, so all calls
    /// through one proxy share one server session. The two literals join at compile time into one
    /// namespace, which is part of every message action; changing it stops existing clients from
    /// matching.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGlueD" +
        "ot")]
    public interface IGlueDot : IChannelPing {
        
        /// <summary>
        /// Name fixes the wire name, so renaming the C# method does not break clients, and Obsolete
        /// only warns callers at compile time. With int ids, an object whose nOid is 3,000,000,000,
        /// above int's maximum of 2,147,483,647, can only be reached through Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        GlueDot Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GlueDot Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// This Obsolete attribute has no message, so its warning names no replacement; the newer
        /// forms pass the association as an int instead of an AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// Without a Name, the wire name defaults to AssociationChanged_Int, so here renaming the
        /// method does change the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Only the three ids widen to long; aid stays an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Failures declared by the service, on this and every other operation here, reach a WCF
        /// client as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GlueDot Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GlueDot CreateWithInitialData(GlueDot dcInitializeData);
        
        /// <summary>
        /// The set_ operations return nothing; within this contract only Reload and Reload_Long
        /// return the GlueDot for an existing id triple, so a caller uses them to see the stored
        /// result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Inspect")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Inspect(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Inspect_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Inspect_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Diameter, DiameterTol, the offsets and the target rectangle sizes all take a double, and
        /// the contract places no range or unit on it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Diameter")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_Diameter(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_Diameter_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Diameter_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DiameterTol")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DiameterTol(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DiameterTol_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_DiameterTol_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TargetRectangleSizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_TargetRectangleSizeX(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TargetRectangleSizeX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_TargetRectangleSizeX_Long(long nOid, long nParentId, long nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TargetRectangleSizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_TargetRectangleSizeY(int nOid, int nParentId, int nServerId, double value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_TargetRectangleSizeY_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_TargetRectangleSizeY_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
