using System;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;


using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// The RemoteAliasDeletedEvent is called when an Alias is deleted on the server.  "Remote" in the name indicates that
    /// the event is from another client and not from the local Session.
    /// </summary>
	public delegate void RemoteAliasDeletedEvent(object sender, RemoteAliasDeletedArgs args);

    /// <summary>
    /// The RemoteAliasMovedEvent is called when an Alias is moved on the server.  "Remote" in the name indicates that
    /// the event is from another client and not from the local Session.
    /// </summary>
    public delegate void RemoteAliasMovedEvent(object sender, RemoteAliasMovedArgs args);

    /// <summary>
    /// The RemoteAliasRenamedEvent is called when an Alias is renamed on the server.  "Remote" in the name indicates that
    /// the event is from another client and not from the local Session.
    /// </summary>
    public delegate void RemoteAliasRenamedEvent(object sender, RemoteAliasRenamedArgs args);

    /// <summary>
    /// The RemoteFolderCreatedEvent is fired when a remote client has created a Folder on the server.
    /// </summary>
    public delegate void RemoteFolderCreatedEvent(Object sender, RemoteFolderCreatedArgs args);

    /// <summary>
    /// The RemoteFolderDeletedEvent is fired when a remote client has deleted a Folder on the server.
    /// </summary>
    public delegate void RemoteFolderDeletedEvent(Object sender, RemoteFolderDeletedArgs args);

    /// <summary>
    /// The RemoteFolderUpdateEvent is fired when a remote client has changed a Folder on the server.
    /// </summary>
    public delegate void RemoteFolderUpdateEvent(Object sender, RemoteFolderUpdatedArgs args);


    /// <summary>
    /// The RemoteInvalidSecurityEvent is fired when a remote client has changed the permissions of an Entity.  This event may indicate that all users up and
    /// down the hierarchy should check their permissions on the client.
    /// </summary>
    public delegate void RemoteInvalidSecurityEvent(object sender, RemoteInvalidSecurityArgs args);

    /// <summary>
    /// The RemoteNameChangedEvent is fired when a remote client has renamed an Object or Folder on the server.
    /// </summary>
    public delegate void RemoteNameChangedEvent(Object sender, RemoteNameChangedArgs args);

    /// <summary>
    /// The RemoteObjectBatchUpdatedEvent is called when a batch update of Objects has occurred (this may occur
    /// in response to a Load or Update by another client or locally from a Clipboard operation "Execute").
    /// "Remote" in the name indicates that
    /// the event is from another client and not from the local Session.
    /// </summary>
    public delegate void RemoteObjectBatchUpdatedEvent(object sender, RemoteObjectBatchUpdatedArgs args);

    /// <summary>
    /// The RemoteObjectCreatedEvent is fired when a Object on the server has been created.
    /// </summary>
    public delegate void RemoteObjectCreatedEvent(Object sender, RemoteObjectCreated args);

    /// <summary>
    /// The RemoteObjectDeletedEvent is called when an Object is deleted on the server.  "Remote" in the name indicates that
    /// the event is from another client and not from the local Session.
    /// </summary>
    public delegate void RemoteObjectDeletedEvent(object sender, RemoteObjectDeletedArgs args);

    /// <summary>
    /// The RemoteObjectUpdatedEvent is fired when a remote client has changed an Object on the server.
    /// </summary>
    public delegate void RemoteObjectUpdatedEvent(Object sender, RemoteObjectUpdatedArgs args);

    /// <summary>
    /// The RemoteUserTextChanged is fired when a remote client has changed the UserText for an Object.
    /// </summary>
    public delegate void RemoteUserTextChangedEvent(Object sender, RemoteUserTextChangedArgs args);




    /// <summary>
    /// The AliasDeletedEvent is called when an Alias is deleted on the server.  This event is not a "Remote" event
    /// in that it is sent to the client that deletes the Alias.
    /// </summary>
    public delegate void AliasDeletedEvent(object sender, AliasDeletedArgs args);

    /// <summary>
    /// The AliasMovedEvent is called when an Alias is moved to another position in the hierarchy on the
    /// server.  This event is not a "Remote" event in that it is sent to the client that makes the Alias change.
    /// </summary>
    public delegate void AliasMovedEvent(object sender, AliasMovedArgs args);

    /// <summary>
    /// The AliasRenamedEvent is called when an Alias is renamed on the server.  This event is not a "Remote" event
    /// in that it is sent to the client that makes the Alias change.
    /// </summary>
    public delegate void AliasRenamedEvent(object sender, AliasRenamedArgs args);

    /// <summary>
    /// The FolderCreatedEvent is fired when a Folder has been created in the database (used by Aliases).
    /// </summary>
    public delegate void FolderCreatedEvent(Object sender, FolderCreatedArgs args);

    /// <summary>
    /// The FolderDeletedEvent is fired when a Folder has been deleted in the database (used by Aliases).
    /// </summary>
    public delegate void FolderDeletedEvent(Object sender, FolderDeletedArgs args);

    /// <summary>
    /// The FolderSecurityUpdatedEvent is fired when a client updates the Folder security in the database (used by Aliases).
    /// </summary>
    public delegate void FolderSecurityUpdatedEvent(Object sender, FolderSecurityUpdatedArgs args);

    /// <summary>
    /// The FolderUpdateEvent is fired when a client updates Folder definition in the database (used by Aliases).
    /// </summary>
    public delegate void FolderUpdateEvent(Object sender, FolderUpdatedArgs args);


    /// <summary>
    /// The IdentityUpdatedEvent is fired when an Identity is added or removed from Folder or when its string changes.
    /// </summary>
    public delegate void IdentityUpdatedEvent(Object sender, IdentityUpdatedArgs args);

    /// <summary>
    /// The InvalidSecurityEvent is fired when the client changes the permissions of an Entity.  This event may indicate that all users up and
    /// down the hierarchy should check their permissions on the client.
    /// </summary>
    public delegate void InvalidSecurityEvent(object sender, InvalidSecurityArgs args);

    /// <summary>
    /// The NameChangedEvent is fired when the client renames an Object or Folder in the database (Folder used by Aliases).
    /// </summary>
    public delegate void NameChangedEvent(Object sender, NameChangedArgs args);

    /// <summary>
    /// The ObjectBatchUpdatedEvent is called when a batch update of Objects has occurred (this may occur
    /// in response to a Load or Update by the local Session or from a Clipboard operation "Execute").
    /// This event is not a "Remote" event in that it is sent to the Session that makes the Objects change.
    /// </summary>
    public delegate void ObjectBatchUpdatedEvent(object sender, ObjectBatchUpdatedArgs args);

    /// <summary>
    /// The ObjectCreatedEvent is fired when a Object on the server has been created.  This event is not a
    /// "Remote" event in that it is sent to the client that makes the Object change.
    /// </summary>
    public delegate void ObjectCreatedEvent(Object sender, ObjectCreatedArgs args);

    /// <summary>
    /// The ObjectDeletedEvent is called when an Object is deleted on the server.  This event is not a "Remote" event
    /// in that it is sent to the client that deletes the Object.
    /// </summary>
    public delegate void ObjectDeletedEvent(object sender, ObjectDeletedArgs args);

    /// <summary>
    /// The ObjectRequiresReloadEvent is fired when a reload is invalidated.
    /// </summary>
    public delegate void ObjectRequiresReloadEvent(object sender, ObjectRequiresReloadArgs args);

    /// <summary>
    /// The ObjectUpdatedEvent is fired when the client changes an Object on the server.
    /// </summary>
    public delegate void ObjectUpdatedEvent(Object sender, ObjectUpdatedArgs args);

    /// <summary>
    /// The ObjectUpdatedFastEvent is fired when the client changes an Object on the server.
    /// </summary>
    public delegate void ObjectUpdatedFastEvent(Object sender, ObjectUpdatedFastArgs args);

    /// <summary>
    /// The ObjectsReloadedEvent is fired when the client changes an Objects on the server using ILoadObject.ReloadObjects() or Session.ReloadObjects().
    /// </summary>
    public delegate void ObjectsReloadedEvent(Object sender, ObjectsReloadedArgs args);

    /// <summary>
    /// The ObjectsRequireReloadEvent is fired when a reload is invalidated.
    /// </summary>
    public delegate void ObjectsRequireReloadEvent(object sender, ObjectsRequireReloadArgs args);

    /// <summary>
    /// The UserTextChanged is fired when a peer client is changing the UserText for an Object.
    /// </summary>
    public delegate void UserTextChangedEvent(Object sender, UserTextChangedArgs args);
}
