/*
 * Declares the obsolete callback set for client update notifications: thirty-two one-way
 * operations, each taking a single argument object. Thirteen carry a Remote prefix, and each of
 * these mirrors a plain operation of the same name, such as RemoteObjectUpdated and ObjectUpdated.
 * The plain side has six more with no Remote twin: the fast-update, reload, identity and
 * folder-security notices.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Notifications {
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService;
    using System.ServiceModel;

    /// <summary>
    /// No operation sets an explicit Action, so each action is built from this namespace, the
    /// interface name and the method name. Renaming the interface or a method changes the action a
    /// sender must target. ObsoleteAttribute only warns at compile time and does not stop WCF from
    /// using the contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Architectur" +
        "e/Notifications/")]
    [System.ObsoleteAttribute()]
    public interface IClientUpdateServiceCallback {
        
        /// <summary>
        /// IsOneWay, here as on every operation, means the handler returns nothing, the sender
        /// waits for no reply, and a handler exception is not returned to the sender.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void UserTextChanged(UserTextChangedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteUserTextChanged(RemoteUserTextChangedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteObjectUpdated(RemoteObjectUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteObjectDeleted(RemoteObjectDeletedArgs args);
        
        /// <summary>
        /// The argument type is named RemoteObjectCreated, without the Args suffix the other
        /// operations use, so look it up under that name when changing its payload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteObjectCreated(RemoteObjectCreated args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteObjectBatchUpdated(RemoteObjectBatchUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteNameChanged(RemoteNameChangedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteInvalidSecurity(RemoteInvalidSecurityArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteFolderUpdated(RemoteFolderUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteFolderDeleted(RemoteFolderDeletedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteFolderCreated(RemoteFolderCreatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteAliasRenamed(RemoteAliasRenamedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteAliasMoved(RemoteAliasMovedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void RemoteAliasDeleted(RemoteAliasDeletedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectUpdatedFast(ObjectUpdatedFastArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectUpdated(ObjectUpdatedArgs args);
        
        /// <summary>
        /// Three reload notices differ in number: ObjectsRequireReload and ObjectsReloaded are
        /// plural and ObjectRequiresReload is singular. Each has its own argument type, so a
        /// handler for one does not cover the others.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectsRequireReload(ObjectsRequireReloadArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectsReloaded(ObjectsReloadedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectRequiresReload(ObjectRequiresReloadArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectDeleted(ObjectDeletedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectCreated(ObjectCreatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void ObjectBatchUpdated(ObjectBatchUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void NameChanged(NameChangedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void InvalidSecurity(InvalidSecurityArgs args);
        
        /// <summary>
        /// IdentityUpdated and FolderSecurityUpdated, like ObjectUpdatedFast and the reload
        /// notices, have no Remote variant.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void IdentityUpdated(IdentityUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void FolderUpdated(FolderUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void FolderSecurityUpdated(FolderSecurityUpdatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void FolderDeleted(FolderDeletedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void FolderCreated(FolderCreatedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void AliasRenamed(AliasRenamedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void AliasMoved(AliasMovedArgs args);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void AliasDeleted(AliasDeletedArgs args);
    }
}
