#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Other;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    
    /// <summary>
    ///Interface to the Business Object Definition: VerificationAttribute
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVerificat" +
        "ionAttribute", SessionMode=SessionMode.Required)]
    public interface IVerificationAttribute : IChannelPing
    {
            
        /// <summary>
        /// Returns the object as it now stands for the given triple. It is marked Obsolete because
        /// int ids cannot hold the full long range. Reload_Long is the replacement and uses its own
        /// wire name, so both can exist on the same contract.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        VerificationAttribute Reload(int nOid, int nParentId, int nServerId);
            
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationAttribute Reload_Long(long nOid, long nParentId, long nServerId);
        
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
            
        /// <summary>
        /// With no Name given, WCF uses the method name as the operation name. The int-typed
        /// association id replaces the AssociationId parameter of the older operation above.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
            
        /// <summary>
        /// Create takes no input, while CreateWithInitialData receives a VerificationAttribute
        /// instance to start from. Both return a VerificationAttribute object to the caller.
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationAttribute Create();
            
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        VerificationAttribute CreateWithInitialData(VerificationAttribute dcInitializeData);
            
        /// <summary>
        /// Sets the string Value of one object. The setters return void, so a caller must call
        /// Reload_Long to read back the stored state, and the long overload is the one to use.
        /// </summary>
        [OperationContract(Name="set_Value")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Value(int nOid, int nParentId, int nServerId, string value);
            
        [OperationContract(Name="set_Value_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Value_Long(long nOid, long nParentId, long nServerId, string value);
    }
}

#pragma warning restore 1591
