/*
 * Declares the WCF service contract for GlueHandlingInfo objects. It covers reloading, creating,
 * setting DoInspection and editing GlueDots through add, remove, clear, swap and move operations.
 * As in IGlueDot, an existing object is named by nOid, nParentId and nServerId, and each operation
 * that takes ids has an obsolete int form beside a _Long form. The editing operations return
 * nothing, so within this contract only Reload or Reload_Long give back the object's state.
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
    /// The session requirement and this namespace give GlueHandlingInfo calls one session per proxy
    /// and their own message actions, separate from the IGlueDot contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IGlueH" +
        "andlingInfo")]
    public interface IGlueHandlingInfo : IChannelPing {
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        GlueHandlingInfo Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GlueHandlingInfo Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// As in the other contracts, the AssociationId form is obsolete without a message; the
        /// _Int forms pass aid as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create and CreateWithInitialData take no ids; the second uses the caller's
        /// GlueHandlingInfo as starting data.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GlueHandlingInfo Create();
        
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        GlueHandlingInfo CreateWithInitialData(GlueHandlingInfo dcInitializeData);
        
        /// <summary>
        /// set_DoInspection writes one bool and returns nothing; the _Long form differs only in its
        /// id types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DoInspection")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_DoInspection(int nOid, int nParentId, int nServerId, bool value);
        
        [System.ServiceModel.OperationContractAttribute(Name="set_DoInspection_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_DoInspection_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// value is nullable, so a call may carry no value at all, and the contract does not say
        /// how the server treats null. In GlueDotsAdd_Long it widens to Nullable&lt;long&gt; along
        /// with the ids, unlike the index and key parameters of the other GlueDots operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GlueDotsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GlueDotsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// nIndex stays an int in both forms, so a position above 2,147,483,647 cannot be named;
        /// only the object's ids widen.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GlueDotsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GlueDotsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// GlueDotsClear takes no argument beyond the id triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GlueDotsClear(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GlueDotsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// nKey1 and nKey2 name the two entries to exchange; both stay int in the _Long form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GlueDotsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GlueDotsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom and nKeyTo are ints in both forms; this contract does not fix how the entries
        /// between them shift.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void GlueDotsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        [System.ServiceModel.OperationContractAttribute(Name="GlueDotsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void GlueDotsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
