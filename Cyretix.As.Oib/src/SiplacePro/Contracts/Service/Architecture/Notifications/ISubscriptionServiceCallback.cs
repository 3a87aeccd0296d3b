/*
 * Declares the obsolete one-way callbacks that deliver subscribed updates: eighteen operations in
 * three groups of six, named plain, with a Local suffix, and with a Remote suffix. Each group
 * covers association delete, association update, object update, property update, swap and move.
 * The three operations of each kind share one argument type, such as AssociationDeleteArgs, so a
 * handler can route all three to common code.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionService;
    using System.ServiceModel;
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/")]
    [System.ObsoleteAttribute()]
    public interface ISubscriptionServiceCallback {
        
        /// <summary>
        /// Every operation carries an explicit Action, so WCF dispatches incoming messages by that
        /// URI and not by the method name. Renaming a method keeps the wire contract, while editing
        /// a URI breaks every sender that still uses the old one. These URIs are independent of the
        /// contract namespace above. IsOneWay on all eighteen means a sender never waits for the
        /// handler.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedAssociationDelete", IsOneWay=true)]
        void SubscribedAssociationDelete(AssociationDeleteArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedAssociationUpdate", IsOneWay=true)]
        void SubscribedAssociationUpdate(AssociationUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedObjectUpdate", IsOneWay=true)]
        void SubscribedObjectUpdate(ObjectUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedPropertyUpdate", IsOneWay=true)]
        void SubscribedPropertyUpdate(PropertyUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedSwapUpdate", IsOneWay=true)]
        void SubscribedSwapUpdate(SwapUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedMoveUpdate", IsOneWay=true)]
        void SubscribedMoveUpdate(MoveUpdateArgs args);
        
        /// <summary>
        /// The Local group repeats the six kinds with their own action URIs and the same argument
        /// types as the plain group, so a sender selects the group by the URI it sends to.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedAssociationDeleteLocal", IsOneWay=true)]
        void SubscribedAssociationDeleteLocal(AssociationDeleteArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedAssociationUpdateLocal", IsOneWay=true)]
        void SubscribedAssociationUpdateLocal(AssociationUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedObjectUpdateLocal", IsOneWay=true)]
        void SubscribedObjectUpdateLocal(ObjectUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedPropertyUpdateLocal", IsOneWay=true)]
        void SubscribedPropertyUpdateLocal(PropertyUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedSwapUpdateLocal", IsOneWay=true)]
        void SubscribedSwapUpdateLocal(SwapUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedMoveUpdateLocal", IsOneWay=true)]
        void SubscribedMoveUpdateLocal(MoveUpdateArgs args);
        
        /// <summary>
        /// The Remote group likewise reuses the argument types of the other two groups and differs
        /// from them only in operation name and action URI.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedAssociationRemote", IsOneWay=true)]
        void SubscribedAssociationDeleteRemote(AssociationDeleteArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedAssociationUpdateRemote", IsOneWay=true)]
        void SubscribedAssociationUpdateRemote(AssociationUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedObjectUpdateRemote", IsOneWay=true)]
        void SubscribedObjectUpdateRemote(ObjectUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedPropertyUpdateRemote", IsOneWay=true)]
        void SubscribedPropertyUpdateRemote(PropertyUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedSwapUpdateRemote", IsOneWay=true)]
        void SubscribedSwapUpdateRemote(SwapUpdateArgs args);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/oib/SiplacePro/Monitor/SubscribedMoveUpdateRemote", IsOneWay=true)]
        void SubscribedMoveUpdateRemote(MoveUpdateArgs args);
    }
}
