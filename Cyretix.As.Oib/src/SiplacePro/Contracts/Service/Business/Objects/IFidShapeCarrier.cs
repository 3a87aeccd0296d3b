/*
 * Declares the session-based WCF contract for a FidShapeCarrier object. After Create or
 * CreateWithInitialData returns the object, it is reached through the triple of object id, parent
 * id and server id. Apart from Reload and the AssociationChanged operations, the only value this
 * contract can write is Notch, through set_Notch or set_Notch_Long. Every operation declares
 * SiplaceProInterfaceFault as its typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;

    [ServiceContract(Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFid" +
        "ShapeCarrier", SessionMode=SessionMode.Required)]
    public interface IFidShapeCarrier : IChannelPing {
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeCarrier Reload(int nOid, int nParentId, int nServerId);
        
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeCarrier Reload_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="AssociationChanged")]
        [Obsolete()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// No Name is set, so the wire name is the method name, and renaming it breaks existing
        /// clients.
        /// </summary>
        [OperationContract()]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeCarrier Create();
        
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FidShapeCarrier CreateWithInitialData(FidShapeCarrier dcInitializeData);
        
        /// <summary>
        /// Notch is a nullable number, so null can be sent. Its type widens with the identifiers:
        /// int? in this deprecated form and long? in set_Notch_Long. A Notch above 2,147,483,647
        /// can therefore go only through the _Long form.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name="set_Notch")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Notch(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContract(Name="set_Notch_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Notch_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
    }
}
