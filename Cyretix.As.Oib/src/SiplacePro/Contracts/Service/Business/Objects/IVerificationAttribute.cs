using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    ///	Provides getter and setter for a verification attribute.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVerificationAttribute")]
    public interface IVerificationAttribute : IChannelPing
    {
        
        /// <summary>
        ///	Returns the node data.
        /// </summary>
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"Reload")]
        VerificationAttribute Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        ///	Returns the node data.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"Reload_Long")]
        VerificationAttribute Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        ///	Notifies the service that an association changed.
        /// </summary>
        [System.Obsolete()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"AssociationChanged")]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        ///	Deprecated method signature.
        /// </summary>
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract()]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        ///	Notifies the service that an association changed.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract()]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        ///	Create a new instance of this type.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"Create")]
        VerificationAttribute Create();
        
        /// <summary>
        ///	Create a new instance of this type with predefined values.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"CreateWithInitialData")]
        VerificationAttribute CreateWithInitialData(VerificationAttribute dcInitializeData);
        
        /// <summary>
        ///	Provides setting of value via command pattern.
        /// </summary>
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"set_Value")]
        void set_Value(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        ///	Provides setting of value via command pattern.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [OperationContract(Name=@"set_Value_Long")]
        void set_Value_Long(long nOid, long nParentId, long nServerId, string value);
    }
}
