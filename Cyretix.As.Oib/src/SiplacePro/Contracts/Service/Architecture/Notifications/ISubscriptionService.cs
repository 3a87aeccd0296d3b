/*
 * Declares the obsolete session-bound subscription contract. Initialize takes an endpoint address
 * and a binding, and subscriptions are then added and removed per key. Each Subscribe operation
 * has an Unsubscribe twin taking the same key type: a PropertyId from the proxy types, an
 * AssociationId, an ObjectType or an ObjectServerType. IsValidPropertyUpdate returns a bool for a
 * given PropertyId.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/ISubscriptionService", SessionMode=System.ServiceModel.SessionMode.Required)]
    [System.ObsoleteAttribute()]
    public interface ISubscriptionService {
        
        [System.ServiceModel.OperationContractAttribute()]
        void Initialize(string strEndpointAddress, string strBinding);
        
        [System.ServiceModel.OperationContractAttribute()]
        bool IsValidPropertyUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToPropertyUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToPropertyUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToAssociationUpdate(AssociationId id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToAssociationUpdate(AssociationId id);
        
        /// <summary>
        /// Object, swap and move subscriptions are all keyed by ObjectType, so a single ObjectType
        /// value can be subscribed in three independent ways.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToObjectUpdate(ObjectType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToObjectUpdate(ObjectType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToSwapUpdate(ObjectType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToSwapUpdate(ObjectType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToMoveUpdate(ObjectType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToMoveUpdate(ObjectType id);
        
        /// <summary>
        /// Association deletes can be watched per ObjectServerType here, or per AssociationId
        /// through SubscribeToAssociationDelete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToAssociationDeleteServer(ObjectServerType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToAssociationDeleteServer(ObjectServerType id);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SubscribeToAssociationDelete(AssociationId associationId);
        
        [System.ServiceModel.OperationContractAttribute()]
        void UnsubscribeToAssociationDelete(AssociationId associationId);
        
        /// <summary>
        /// These two methods carry no OperationContract, so WCF does not expose them, and they are
        /// reachable only through a direct reference to the implementation.
        /// </summary>
        bool GetRemoteNotificationsEnabled();
        
        void SetRemoteNotificationsEnabled(bool bEnabled);
    }
}
