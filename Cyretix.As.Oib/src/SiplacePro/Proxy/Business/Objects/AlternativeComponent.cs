/*
 * Client-side proxy for one alternative-component record held by a remote service. LoadData fills
 * it from a contract data object at construction, on Reload, or from a create notification, and
 * pushed notifications keep it current. Each server call takes LockObject, retries up to the
 * session's limit, and then updates local fields. Setters run inside a TransactionScope and log
 * the old value with the RollbackManager, which IUndo.Undo later swaps back. Component is resolved
 * lazily from a stored OID, while PlacementOffset is an owned sub-object whose parent and cache
 * entry this class maintains.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyContracts = Cyretix.As.Oib.SiplacePro.Contracts;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
using ProxyLog = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyInterface = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    # region  AlternativeComponent

    /// <summary>
    /// Sealed and serializable. IDeserializationCallback lets an instance rebind to a session after
    /// deserialization, IProxy hands out its service channel, and IUndo receives the rollback
    /// entries that the three stored-property setters record.
    /// </summary>
    [Serializable]
    public sealed class AlternativeComponent : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region  Fields

        /// <summary>
        /// Cached instance of the referenced Component. It may be null while _fieldComponentId
        /// still holds a loaded OID; the Component getter and the deep-search methods then create
        /// it on demand. LoadData resets it to null, so the next read resolves it again from the
        /// coupler and never serves an instance for an outdated OID.
        /// </summary>
        private ProxyBiz.Objects.Component _fieldComponent;
        /// <summary>
        /// Owned sub-object. Whenever it is replaced, the setter and Undo both detach the previous
        /// instance from the sub-object cache and attach the new one to this object, so exactly the
        /// current offset is linked here.
        /// </summary>
        private ProxyBiz.Objects.PlacementOffset _fieldPlacementOffset;
        /// <summary>
        /// Backing value for TeachPosition. The setter, LoadData, update notifications and Undo
        /// write it; reads never contact the server.
        /// </summary>
        private bool _fieldTeachPosition;
        /// <summary>
        /// Set only by LoadData, which picks a concrete type from the type code in the data. A
        /// delete notification for its OID clears it. No setter exists.
        /// </summary>
        private ProxyBiz.Interfaces.IFeederType _fieldDefaultFeederType;
        /// <summary>
        /// Set only by LoadData from the data's reserve type code, and cleared by a matching delete
        /// notification. It has no setter, like the default feeder type.
        /// </summary>
        private ProxyBiz.Interfaces.IReserveType _fieldDefaultReserveType;
        /// <summary>
        /// Holds only the referenced Component's OID. The coupler instance itself never changes;
        /// SetOID rewrites its contents. This lets it be passed without ref to
        /// SetVersionAndUpdateReference and still be updated there.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldComponentId = new ProxyArch.Objects.Coupler();

        #endregion

        #region  Serialization

        /// <summary>
        /// Runs once the object graph has been deserialized. The session must be set first, because
        /// both the cache registration and the parent fix-up below depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            if (((this._session != null) 
                        && (this.IsResourceObject == true)))
            {
                // A resource object is placed in the session's static non-server cache under its
                // long OID, so later lookups by OID return this instance. Without a session this
                // step is skipped.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parents are restored even when no session was obtained, because this call sits
            // outside the session check.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region  Constructor & Destructor

        /// <summary>
        /// Creates a new, empty record on the server through Create and loads the returned data.
        /// Unlike the overload below, it receives no session explicitly and relies on the one the
        /// base constructor sets up.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponent(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponent() : base()
        {
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent()");}
            // Passed by reference to the ReliableChannelHelper methods so they can advance it. The
            // loop ends once it reaches the session's MaxNumberOfRetryAttempts.
            int nRetryCount = 0;
            // Wrap entire method in a lock
            lock ((this.LockObject)) {
                // The loop ends in one of three ways: a break after one successful call, a
                // rethrown non-communication exception, or the counter reaching the limit. In the
                // last case, unless a helper throws, the constructor returns without LoadData
                // having run.
                while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        // If the service was last seen down and the session is not initializing,
                        // this pass only forces a liveness check and the next pass tries the call.
                        // During initialization the call is attempted regardless.
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // Create returns the new record's data, and LoadData assigns its OID
                            // and fields. IsServiceAlive is set only after that succeeds, so later
                            // callers skip the forced liveness check.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        // Communication and socket faults count as transient. The helper records
                        // the error against the shared counter, and the next pass obtains the
                        // channel through GetChannel again.
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        // Any other exception is logged and rethrown unchanged, and the remaining
                        // attempts are abandoned.
                        ProxyLog.DoLog("AlternativeComponent(): Got exception!", ProxyLog.LogLevel.Error, ex);
                        throw;
                    }
                } // while (nRetryCount < MaxNumberOfRetryAttempts)
            } // lock (this.LockObject)
        }

        /// <summary>
        /// Same create-and-load sequence as the parameterless constructor, but bound to the given
        /// session. That session supplies the channel, the retry limit and the caches for every
        /// later call on this object.
        /// </summary>
        public AlternativeComponent(ProxyArch.Objects.Session session) : base(session)
        {
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent()");}
            int nRetryCount = 0;
            // Wrap entire method in a lock
            lock ((this.LockObject)) {
                while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // The new OID is known only after this LoadData, so any cache
                            // registration keyed by OID happens inside it.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        ProxyLog.DoLog("AlternativeComponent(ProxyArch.Session session): Got exception!", ProxyLog.LogLevel.Error, ex);
                        throw;
                    }
                } // while (nRetryCount < MaxNumberOfRetryAttempts)
            } // lock (this.LockObject)
        }

        /// <summary>
        /// Wraps data the server already sent as part of a parent, with no server call. The parent
        /// is attached before LoadData, and registration in the parent's sub-object cache comes
        /// after LoadData has assigned the OID.
        /// </summary>
        internal AlternativeComponent(ProxyContracts.Data.Business.Objects.AlternativeComponent data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : 
                base(session)
        {
            // This overload passes true for the first SetParent flag; the AssociationId overload
            // below passes false.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the overload above apart from the SetParent flags, and it also keeps the
        /// association id that OnUpdatedAssociation later reports to the server.
        /// </summary>
        internal AlternativeComponent(ProxyContracts.Data.Business.Objects.AlternativeComponent data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData, so LoadData itself never sees it.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification instead of loaded data. LoadData does
        /// not run, so the object type is set here explicitly.
        /// </summary>
        internal AlternativeComponent(ProxyArch.Interfaces.IObject parent, ProxyContracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : 
                base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponent);
            // Update packets bundled with the creation are applied at once through the same path
            // as later update notifications. Without them, every field keeps its default.
            if ((notificationCreate.NotificationUpdate != null))
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded even though no full snapshot was read. The notification's contents
            // count as the object's state.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Placeholder with no data of its own: only parent, type and association id are set.
        /// IsLoaded is forced true without a server round trip, so TeachPosition stays false and
        /// every reference stays null until notifications or a Reload arrive.
        /// </summary>
        internal AlternativeComponent(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponent);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region  Attributes

        # region ComponentRef Attribute

        /// <summary>
        /// The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.
        /// </summary>
        [ProxyArch.Attributes.Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public ProxyBiz.Objects.Component Component
        {
            // Lazy resolution. When no instance is cached but the coupler holds a loaded OID, the
            // session helper supplies the matching Component and the result is cached in the
            // field. If the coupler is not loaded, the getter returns null and calls no helper.
            get {
                try {
                    // Use the coupler if not already instantiated
                    if (((this._fieldComponent == null) 
                                && (this._fieldComponentId.IsLoaded == true)))
                    {
                        this._fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
                    }
                    return this._fieldComponent;
                }
                catch (Exception ex) {
                    // Errors from resolving the coupler are logged and rethrown. The getter itself
                    // makes no retry attempts.
                    ProxyLog.DoLog("AlternativeComponent:ProxyBiz.Component Component: Got exception!", ProxyLog.LogLevel.Error, ex);
                    throw;
                }
            }
            set {
                // Returns early when the cached instance already equals value, or when no OID is
                // loaded and null is assigned. If only the OID is known and no instance is cached,
                // assigning that same component still goes to the server, because the check
                // compares instances, not OIDs.
                if (((this._fieldComponent != null) 
                            && (this._fieldComponent.Equals(value) == true)) 
                            || ((this._fieldComponentId.IsLoaded == false) 
                            && (value == null)))
                {
                    // Not modified
                    return;
                }
                // The session check runs before the transaction opens and before any server call.
                // Whatever it does on a mismatched session therefore happens with nothing sent
                // yet.
                this.ValidateObjectSessionInstances(value);
                // The transaction commits only after the retry loop finishes. An exception
                // escaping the loop disposes it uncommitted.
                using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    // Wrap entire method in a lock
                    lock ((this.LockObject)) {
                        while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // The server is told first, then the coupler gets the new OID,
                                    // then the previous instance is logged for undo, and only then
                                    // is the field replaced. If the channel call throws, local
                                    // state is untouched for the next attempt. The logged previous
                                    // value can be null even when an OID was loaded, because the
                                    // instance may never have been resolved.
                                    if ((value != null))
                                    {
                                        this.GetChannel().set_ComponentRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                        this._fieldComponentId.SetOID(value.OID_Long, SessionInstance);
                                        this.RollbackManager.Set(this._fieldComponent, ProxyTypes.PropertyId.AlternativeComponent_ComponentRef, this);
                                        this._fieldComponent = value;
                                    }
                                    else
                                    {
                                        // Clearing: the coupler's OID is set to 0 and the field to
                                        // null after the previous instance is logged. Undo uses
                                        // the same 0 when it restores a null reference.
                                        this.GetChannel().set_Component_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                        this._fieldComponentId.SetOID(0, SessionInstance);
                                        this.RollbackManager.Set(this._fieldComponent, ProxyTypes.PropertyId.AlternativeComponent_ComponentRef, this);
                                        this._fieldComponent = null;
                                    }
                                    // Marked alive only after the server call and all local
                                    // updates completed without an exception.
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                ProxyLog.DoLog("AlternativeComponent:ProxyBiz.Component Component: Got exception!", ProxyLog.LogLevel.Error, ex);
                                throw;
                            }
                        } // while (nRetryCount < MaxNumberOfRetryAttempts)
                    } // lock (this.LockObject)
                    // Reached after the loop ends, whether by success or by running out of
                    // attempts.
                    trans.Commit();
                }
            } // Set
        }
        # endregion

        # region PlacementOffset Attribute

        /// <summary>
        /// Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.
        /// </summary>
        [ProxyArch.Attributes.Documentation("Contains additional offset information, which is relevant for the feature teaching of placement positions. In case the reference is null the position hadn't been taught.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
        public ProxyBiz.Objects.PlacementOffset PlacementOffset
        {
            // Plain field read with no lazy load. Null means no offset is attached.
            get {
                return this._fieldPlacementOffset;
            }
            set {
                // Only an equal non-null current value counts as unchanged. Assigning null while
                // the field is already null still goes through the transaction and the server
                // call.
                if (((this._fieldPlacementOffset != null) 
                            && (this._fieldPlacementOffset.Equals(value) == true)))
                {
                    // Not modified
                    return;
                }
                // Session validation runs before the transaction opens, as in the Component
                // setter.
                this.ValidateObjectSessionInstances(value);
                using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    // Wrap entire method in a lock
                    lock ((this.LockObject)) {
                        while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // When a different offset is assigned, the old owned offset is
                                    // detached from the sub-object cache and its parent cleared.
                                    // This happens before the server call, so the detach runs even
                                    // if that call later fails and is retried.
                                    if (((this._fieldPlacementOffset != null) 
                                                && (this._fieldPlacementOffset != value)))
                                    {
                                        this._fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if ((value != null))
                                    {
                                        // The server receives only the new offset's OID. Locally
                                        // the new offset is adopted as a child: its parent is set
                                        // to this object and it is added to the sub-object cache,
                                        // the same two steps Undo repeats when it restores an
                                        // offset.
                                        this.GetChannel().set_PlacementOffset_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                        this.RollbackManager.Set(this._fieldPlacementOffset, ProxyTypes.PropertyId.AlternativeComponent_PlacementOffset, this);
                                        this._fieldPlacementOffset = value;
                                        this._fieldPlacementOffset.SetParent(this, false, true);
                                        this._fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends null to the server and logs the old
                                        // offset so Undo can reattach it.
                                        this.GetChannel().set_PlacementOffset_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                        this.RollbackManager.Set(this._fieldPlacementOffset, ProxyTypes.PropertyId.AlternativeComponent_PlacementOffset, this);
                                        this._fieldPlacementOffset = null;
                                    }
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                ProxyLog.DoLog("AlternativeComponent:ProxyBiz.PlacementOffset PlacementOffset: Got exception!", ProxyLog.LogLevel.Error, ex);
                                throw;
                            }
                        } // while (nRetryCount < MaxNumberOfRetryAttempts)
                    } // lock (this.LockObject)
                    // The commit follows the loop even when every attempt failed without an
                    // exception.
                    trans.Commit();
                }
            } // Set
        }
        # endregion

        # region TeachPosition Attribute

        /// <summary>
        /// Determine if a offset of a placement position of an alternative component has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [ProxyArch.Attributes.Documentation("Determine if a offset of a placement position of an alternative component has to be taught on the station. This attribute is used in conjunction with the PlacementOffset object.")]
        [ProxyArch.Attributes.Model(true)]
        [ProxyArch.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool TeachPosition
        {
            get {
                return this._fieldTeachPosition;
            }
            set {
                // A boolean compare. An equal value returns at once, with no transaction and no
                // server call.
                if ((this._fieldTeachPosition.Equals(value) == true))
                {
                    // Not modified
                    return;
                }
                // Each real change opens its own transaction, which commits after the loop.
                using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    int nRetryCount = 0;
                    // Wrap entire method in a lock
                    lock ((this.LockObject)) {
                        while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // The old bool is logged after the server accepts the new one
                                    // and before the field changes. On a retried attempt the
                                    // logged value is therefore still the value from before the
                                    // call.
                                    this.GetChannel().set_TeachPosition_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
                                    this.RollbackManager.Set(this._fieldTeachPosition, ProxyTypes.PropertyId.AlternativeComponent_TeachPosition, this);
                                    this._fieldTeachPosition = value;
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (System.ServiceModel.CommunicationException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (Exception ex) {
                                ProxyLog.DoLog("AlternativeComponent:bool TeachPosition: Got exception!", ProxyLog.LogLevel.Error, ex);
                                throw;
                            }
                        } // while (nRetryCount < MaxNumberOfRetryAttempts)
                    } // lock (this.LockObject)
                    trans.Commit();
                }
            }
        }
        # endregion

        # region ComponentShape Attribute

        /// <summary>
        /// Model(false) with no backing field: the value lives only on the server. Every read is a
        /// locked, retried round trip, and the setter's equality check costs another.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
        public ProxyBiz.Objects.ComponentShape ComponentShape
        {
            get {
                // Stays null when the server returns no shape or when every attempt fails without
                // an exception.
                ProxyBiz.Objects.ComponentShape serverReturnValue = null;
                // Use a retry loop to support failure recovery
                int nRetryCount = 0;
                // Wrap entire method in a lock
                lock ((this.LockObject)) {
                    while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                // The service returns contract data, which the session's
                                // GetOrCreateServer helper turns into a business ComponentShape.
                                // Nothing is stored on this object.
                                ProxyContracts.Data.Business.Objects.ComponentShape serverReturnData = this.GetChannel().get_ComponentShapeNi_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                if ((serverReturnData != null))
                                {
                                    serverReturnValue = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<ProxyContracts.Data.Business.Objects.ComponentShape, ProxyBiz.Objects.ComponentShape>(SessionInstance, serverReturnData);
                                }
                                this.SessionInstance.IsServiceAlive = true;
                                break; 
                            }
                        }
                        // Retry operation on the following exceptions
                        catch (System.ServiceModel.CommunicationException ex) {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            continue;
                        }
                        // Throw other exceptions
                        catch (Exception ex) {
                            ProxyLog.DoLog("AlternativeComponent:ProxyBiz.ComponentShape ComponentShape: Got exception!", ProxyLog.LogLevel.Error, ex);
                            throw;
                        }
                    } // while (nRetryCount < MaxNumberOfRetryAttempts)
                } // lock (this.LockObject)
                return serverReturnValue;
            } // Get
            set {
                // Reads the current shape through the getter, so this comparison makes a server
                // call of its own. The both-null and equal cases return before any write.
                ProxyBiz.Objects.ComponentShape originalValue = this.ComponentShape;
                if (((originalValue != null) 
                            && (originalValue.Equals(value) == true)) 
                            || ((originalValue == null) 
                            && (value == null)))
                {
                    // Not modified
                    return;
                }
                // Session validation runs before the transaction, as in the other reference
                // setters.
                this.ValidateObjectSessionInstances(value);
                using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    // Use a retry loop to support failure recovery
                    int nRetryCount = 0;
                    // Wrap entire method in a lock
                    lock ((this.LockObject)) {
                        while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // Only the server is updated. No field is assigned and nothing
                                    // is logged with the RollbackManager, and the Undo switch has
                                    // no case for this property. The next read fetches whatever
                                    // the server now holds.
                                    if ((value != null))
                                    {
                                        this.GetChannel().set_ComponentShapeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                    }
                                    else
                                    {
                                        this.GetChannel().set_ComponentShape_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                    }
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            // Retry operation on the following exceptions
                            catch (System.ServiceModel.CommunicationException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            // Throw other exceptions
                            catch (Exception ex) {
                                ProxyLog.DoLog("AlternativeComponent:ProxyBiz.ComponentShape ComponentShape: Got exception!", ProxyLog.LogLevel.Error, ex);
                                throw;
                            }
                        } // while (nRetryCount < MaxNumberOfRetryAttempts)
                    } // lock (this.LockObject)
                    // The commit wraps only the single server write made above.
                    trans.Commit();
                }
            }
        }
        # endregion
        #region DefaultFeederType Attribute
        /// <summary>
        /// Read-only view of the value LoadData chose from the data's type code. Null when the data
        /// had no feeder type, and reset to null by a delete notification for its OID.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        public ProxyBiz.Interfaces.IFeederType DefaultFeederType
        {
            get {
                return this._fieldDefaultFeederType;
            }
        }
        #endregion
        #region DefaultReserveType Attribute
        /// <summary>
        /// Read-only view filled by LoadData. Null when the data had no reserve type or after a
        /// matching delete notification.
        /// </summary>
        [ProxyArch.Attributes.Model(true)]
        public ProxyBiz.Interfaces.IReserveType DefaultReserveType
        {
            get {
                return this._fieldDefaultReserveType;
            }
        }
        #endregion
        #region DefaultTrayReserveTypeName Attribute
        /// <summary>
        /// Not cached: each read asks the server. The value is a plain string, so no proxy object
        /// is created.
        /// </summary>
        [ProxyArch.Attributes.Model(false)]
        public string DefaultTrayReserveTypeName
        {
            get {
                string serverReturnValue = null;
                // Use a retry loop to support failure recovery
                int nRetryCount = 0;
                // Without a session the lock and retry loop are skipped entirely, and the getter
                // returns null.
                if ((this.SessionInstance != null))
                {
                    // Wrap entire method in a lock
                    lock ((this.LockObject)) {
                        while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                            try {
                                if (((this.SessionInstance.IsServiceAlive == false) 
                                            && (this.SessionInstance.IsInitializing == false)))
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // The server is addressed by this object's OID, its parent id
                                    // and its server object id, the same triple every channel call
                                    // here uses.
                                    serverReturnValue = this.GetChannel().get_DefaultTrayReserveTypeName_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break; 
                                }
                            }
                            // Retry operation on the following exceptions
                            catch (System.ServiceModel.CommunicationException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            catch (System.Net.Sockets.SocketException ex) {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                                continue;
                            }
                            // Throw other exceptions
                            catch (Exception ex) {
                                ProxyLog.DoLog("AlternativeComponent:string DefaultTrayReserveTypeName: Got exception!", ProxyLog.LogLevel.Error, ex);
                                throw;
                            }
                        } // while (nRetryCount < MaxNumberOfRetryAttempts)
                    } // lock (this.LockObject)
                }
                // Null when there is no session, when the server returns null, or when the
                // attempts run out without an exception.
                return serverReturnValue;
            }
        }
        #endregion

        #endregion

        #region  Data Loading

        /// <summary>
        /// Entry point used through the base type. Data of any other contract type fails the
        /// as-cast and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ProxyContracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            ProxyContracts.Data.Business.Objects.AlternativeComponent dObject = (data as ProxyContracts.Data.Business.Objects.AlternativeComponent);
            if ((dObject != null))
            {
                this.LoadData(dObject);
            }
        }

        /// <summary>
        /// Copies a contract snapshot into this proxy under LockObject. Every field is overwritten
        /// from data, so the same method serves the first load, Reload and server-side refresh. A
        /// resource object that is already loaded is left untouched.
        /// </summary>
        internal void LoadData(ProxyContracts.Data.Business.Objects.AlternativeComponent data)
        {
            lock ((this.LockObject)) {
                // Load only once if it is a resource object
                if (((this.IsLoaded == true) 
                            && (this.IsResourceObject == true)))
                {
                    return;
                }
                ProxyLog.DoLog("Loading AlternativeComponent with OID: {0}", data.OID_Long);
                // The object is marked unloaded while its fields are replaced. If an exception
                // escapes part-way, IsLoaded stays false.
                this.IsLoaded = false;
                // Synchronize OID if it has negative OID
                if (((data.OID_Long < 0) 
                            && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)))
                {
                    // A negative OID that appears as a key in the session's MapOids is replaced by
                    // the mapped value. For example, with MapOids[-5] = 1234, data.OID_Long
                    // becomes 1234 before SetOid. The data object itself is changed, and a
                    // negative OID without a mapping is kept.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                // base.LoadData runs after SetOid, and the cache entry below uses base.OID_Long,
                // so both see the mapped OID.
                base.LoadData(data);
                // Registration happens before the sub-objects are built. Lookups by this OID made
                // while those objects are being created can therefore already find this instance.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(base.OID_Long, this);
                this._fieldTeachPosition = data.TeachPosition;
                // The coupler takes the Component OID from the data, and the cached instance is
                // dropped. The next access resolves the reference afresh, even if the OID is
                // unchanged.
                this._fieldComponentId.SetOID(data.Component_Long, SessionInstance);
                this._fieldComponent = null;
                if ((data.PlacementOffset != null))
                {
                    // An existing offset with the same OID and the same object type is refreshed
                    // in place, which keeps the instance identity that other holders see.
                    if (((this._fieldPlacementOffset != null) 
                                && ((this._fieldPlacementOffset.OID_Long == data.PlacementOffset.OID_Long) 
                                && (((int)(this._fieldPlacementOffset.ObjectType)) == data.PlacementOffset.ObjectType_Int))))
                    {
                        this._fieldPlacementOffset.LoadData(data.PlacementOffset);
                    }
                    else
                    {
                        // Otherwise an offset proxy is obtained or created with this object as
                        // parent under the PlacementOffset association id. The previous offset, if
                        // any, is simply replaced here without the setter's detach step.
                        this._fieldPlacementOffset = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<ProxyContracts.Data.Business.Objects.PlacementOffset, ProxyBiz.Objects.PlacementOffset>(SessionInstance, data.PlacementOffset, this, ProxyTypes.AssociationId.AlternativeComponent_m_spPlacementOffset, false);
                    }
                }
                else
                {
                    // Data without an offset clears the local one.
                    this._fieldPlacementOffset = null;
                }
                if ((data.DefaultFeederType != null))
                {
                    // The data's numeric type code selects which contract and business type pair
                    // is built. The checks are separate ifs, so only the matching one assigns. A
                    // code matching none of them leaves the field as it was before this load.
                    if ((data.DefaultFeederType.ObjectType_Int == 39))
                    {
                        this._fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.LinearFeederType, ProxyBiz.Objects.LinearFeederType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.LinearFeederType)(data.DefaultFeederType)));
                    }
                    if ((data.DefaultFeederType.ObjectType_Int == 28))
                    {
                        // This type is obtained through GetOrCreateServer, while the other feeder
                        // types go through GetOrCreateStatic.
                        this._fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<ProxyContracts.Data.Business.Objects.MatrixTrayFeederType, ProxyBiz.Objects.MatrixTrayFeederType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.MatrixTrayFeederType)(data.DefaultFeederType)));
                    }
                    if ((data.DefaultFeederType.ObjectType_Int == 36))
                    {
                        this._fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.TapeFeederType, ProxyBiz.Objects.TapeFeederType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.TapeFeederType)(data.DefaultFeederType)));
                    }
                    if ((data.DefaultFeederType.ObjectType_Int == 33))
                    {
                        this._fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.TrayFeederType, ProxyBiz.Objects.TrayFeederType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.TrayFeederType)(data.DefaultFeederType)));
                    }
                    if ((data.DefaultFeederType.ObjectType_Int == 369))
                    {
                        this._fieldDefaultFeederType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.ProcessingFeederType, ProxyBiz.Objects.ProcessingFeederType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.ProcessingFeederType)(data.DefaultFeederType)));
                    }
                }
                else
                {
                    this._fieldDefaultFeederType = null;
                }
                if ((data.DefaultReserveType != null))
                {
                    // Same type-code dispatch as the feeder type, over the three reserve types,
                    // all obtained through GetOrCreateStatic.
                    if ((data.DefaultReserveType.ObjectType_Int == 32))
                    {
                        this._fieldDefaultReserveType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.LinearReserveType, ProxyBiz.Objects.LinearReserveType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.LinearReserveType)(data.DefaultReserveType)));
                    }
                    if ((data.DefaultReserveType.ObjectType_Int == 35))
                    {
                        this._fieldDefaultReserveType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.TapeFixedReserveType, ProxyBiz.Objects.TapeFixedReserveType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.TapeFixedReserveType)(data.DefaultReserveType)));
                    }
                    if ((data.DefaultReserveType.ObjectType_Int == 22))
                    {
                        this._fieldDefaultReserveType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStatic<ProxyContracts.Data.Business.Objects.TrayReserveType, ProxyBiz.Objects.TrayReserveType>(SessionInstance, ((ProxyContracts.Data.Business.Objects.TrayReserveType)(data.DefaultReserveType)));
                    }
                }
                else
                {
                    // Data without a reserve type clears the local one.
                    this._fieldDefaultReserveType = null;
                }
                // A resource object is also placed in the static non-server cache. Together with
                // the early return above, it is then loaded once and reused.
                if ((base.IsResourceObject == true))
                {
                    this.SessionInstance.ObjectCache.AddStaticNonServer(base.OID_Long, this);
                }
                // The type update and the OnLoadDataComplete hook run before IsLoaded is set, so
                // hook code still sees the object as loading.
                this.UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponent);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current server snapshot and passes it through LoadData. For a resource
        /// object that is already loaded, LoadData returns early, so Reload then changes nothing
        /// locally despite the server call.
        /// </summary>
        public override void Reload()
        {
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent.Reload()");}
            int nRetryCount = 0;
            // Wrap entire method in a lock
            lock ((this.LockObject)) {
                while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // The reload is addressed by the same OID, parent id and server object
                            // id triple as every other channel call here.
                            ProxyContracts.Data.Business.Objects.AlternativeComponent reloadObject = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.LoadData(reloadObject);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        ProxyLog.DoLog("AlternativeComponent.Reload(): Got exception!", ProxyLog.LogLevel.Error, ex);
                        throw;
                    }
                } // while (nRetryCount < MaxNumberOfRetryAttempts)
            } // lock (this.LockObject)
        }

        /// <summary>
        /// Tells the server that the association stored in _aid changed, passing it as an int. It
        /// uses the same locked retry loop as the other server calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent.OnUpdatedAssociation()");}
            int nRetryCount = 0;
            // Wrap entire method in a lock
            lock ((this.LockObject)) {
                while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                    try {
                        if (((this.SessionInstance.IsServiceAlive == false) 
                                    && (this.SessionInstance.IsInitializing == false)))
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            // The first argument is ServerObjectId, where the other calls pass
                            // OID_Long in that position.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, ((int)(this._aid)));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (System.Net.Sockets.SocketException ex) {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                        continue;
                    }
                    catch (Exception ex) {
                        ProxyLog.DoLog("AlternativeComponent.OnUpdatedAssociation(): Got exception!", ProxyLog.LogLevel.Error, ex);
                        throw;
                    }
                } // while (nRetryCount < MaxNumberOfRetryAttempts)
            } // lock (this.LockObject)
        }

        /// <summary>
        /// Looks up the channel by contract name and session on every call instead of keeping it,
        /// so each retry pass asks SessionManager again.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponent GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponent>("IAlternativeComponent", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel GetChannel returns, through the IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Notification Handling

        /// <summary>
        /// Only the PlacementOffset association is handled here. Any other association id goes to
        /// OnCustomProcessCreateNotification.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyContracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch ((ProxyTypes.AssociationId)(notificationCreate.AID_Int))
            {
                case ProxyTypes.AssociationId.AlternativeComponent_m_spPlacementOffset:
                    // Instantiate if it has not been loaded yet
                    if (((this._fieldPlacementOffset == null) 
                                || (this._fieldPlacementOffset.OID_Long == 0)))
                    {
                        this._fieldPlacementOffset = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ProxyBiz.Objects.PlacementOffset>(SessionInstance, notificationCreate, (this));
                    }
                    return;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Checks the held sub-objects in a fixed order: PlacementOffset, then the default feeder
        /// type, then the default reserve type. The first whose OID matches is removed from the
        /// named server parent, if there is one, then nulled, and true is returned. Component is
        /// not checked here.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (((this._fieldPlacementOffset != null) 
                        && (this._fieldPlacementOffset.OID_Long == nDeleteSubObjectOid)))
            {
                if ((base.ServerParentNamed != null))
                {
                    base.ServerParentNamed.RemoveSubObject(this._fieldPlacementOffset);
                }
                this._fieldPlacementOffset = null;
                return true;
            }
            if (((this._fieldDefaultFeederType != null) 
                        && (this._fieldDefaultFeederType.OID_Long == nDeleteSubObjectOid)))
            {
                if ((base.ServerParentNamed != null))
                {
                    base.ServerParentNamed.RemoveSubObject(this._fieldDefaultFeederType);
                }
                this._fieldDefaultFeederType = null;
                return true;
            }
            if (((this._fieldDefaultReserveType != null) 
                        && (this._fieldDefaultReserveType.OID_Long == nDeleteSubObjectOid)))
            {
                if ((base.ServerParentNamed != null))
                {
                    base.ServerParentNamed.RemoveSubObject(this._fieldDefaultReserveType);
                }
                this._fieldDefaultReserveType = null;
                return true;
            }
            // With no match, the result is whatever the custom hook reports.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order, passing the packet's version and property id to the base
        /// helpers. Unknown property ids go to OnCustomProcessUpdateNotification.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyContracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (ProxyContracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nNewPropertyVersion = updatePacket.Version;
                switch ((ProxyTypes.PropertyId)(updatePacket.PropertyId_Int))
                {
                    case ProxyTypes.PropertyId.AlternativeComponent_ComponentRef:
                        // Component packets carry an OID, so the reference helper updates both the
                        // cached instance and the coupler. NewValue must be a boxed long here,
                        // because unboxing a boxed int throws InvalidCastException.
                        SetVersionAndUpdateReference(ProxyTypes.PropertyId.AlternativeComponent_ComponentRef, nNewPropertyVersion, ref _fieldComponent, _fieldComponentId, ((long)(updatePacket.NewValue)));
                        break;
                    case ProxyTypes.PropertyId.AlternativeComponent_PlacementOffset:
                        // The offset packet carries the business object itself, and TeachPosition
                        // carries a boxed bool. Both are written straight into their fields
                        // through the generic helper.
                        SetVersionAndUpdate<ProxyBiz.Objects.PlacementOffset>(ProxyTypes.PropertyId.AlternativeComponent_PlacementOffset, nNewPropertyVersion, ref this._fieldPlacementOffset, ((ProxyBiz.Objects.PlacementOffset)(updatePacket.NewValue)));
                        break;
                    case ProxyTypes.PropertyId.AlternativeComponent_TeachPosition:
                        SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.AlternativeComponent_TeachPosition, nNewPropertyVersion, ref this._fieldTeachPosition, ((bool)(updatePacket.NewValue)));
                        break;
                    default:
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                } // case
            } // foreach
        }

        #endregion

        #region Object Tree Navigation

        /// <summary>
        /// Widens the int OID to long. Every obsolete int overload in this class forwards the same
        /// way.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return FindObject((long)(nOid));
        }
        
        /// <summary>
        /// Logging sits in finally, so a search that throws is logged as an error in the catch and
        /// then as not found, before the exception propagates.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject serverReturnValue = null;
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent[{1}]:FindObject({0})", nOid, (OID_Long));}
            try {
                serverReturnValue = this.InternalFindObject(nOid);
                return serverReturnValue;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.FindObject(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((serverReturnValue != null))
                {
                    ProxyLog.DoLog("AlternativeComponent[{2}].FindObject({0}) found object type: {1}", nOid, serverReturnValue.GetType().Name, (OID_Long));
                }
                else
                {
                    ProxyLog.DoLog("AlternativeComponent[{1}].FindObject({0}) did not find Object", nOid, (OID_Long));
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)(nOid));
        }

        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject serverReturnValue = null;
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent[{1}]:FindObjectDeep({0})", nOid, (OID_Long));}
            try {
                serverReturnValue = this.InternalFindObjectDeep(nOid);
                return serverReturnValue;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.FindObjectDeep(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((serverReturnValue != null))
                {
                    ProxyLog.DoLog("AlternativeComponent[{2}].FindObjectDeep({0}) found object type: {1}", nOid, serverReturnValue.GetType().Name, (OID_Long));
                }
                else
                {
                    ProxyLog.DoLog("AlternativeComponent[{1}].FindObjectDeep({0}) did not find Object", nOid, (OID_Long));
                }
            }
        }

        /// <summary>
        /// The null check comes before the try, so the finally that reads dictServerObjects.Count
        /// never runs with a null dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if ((dictServerObjects == null))
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, (OID_Long));}
            try {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.GetChildServerObjects(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
            finally {
                // The count logged is the dictionary's total, which includes entries the caller
                // put there before this call.
                ProxyLog.DoLog("AlternativeComponent[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, (OID_Long), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Null is rejected before the search begins. Other failures are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyInterface.IObject> childObjects)
        {
            if ((childObjects == null))
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.GetChildSubObjects(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)(nServerObjectId));
        }

        /// <summary>
        /// Thin logged wrapper around InternalFindServerObject. It logs the type name of whatever
        /// is found.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject serverReturnValue = null;
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent[{1}]:FindServerObject({0})", nServerObjectId, (OID_Long));}
            try {
                serverReturnValue = this.InternalFindServerObject(nServerObjectId);
                return serverReturnValue;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.FindServerObject(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((serverReturnValue != null))
                {
                    ProxyLog.DoLog("AlternativeComponent[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, serverReturnValue.GetType().Name, (OID_Long));
                }
                else
                {
                    ProxyLog.DoLog("AlternativeComponent[{1}].FindServerObject({0}) did not find Object", nServerObjectId, (OID_Long));
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)(nOid));
        }
        
        /// <summary>
        /// Thin logged wrapper. The finally logs the result, and a thrown search is logged as
        /// false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool serverReturnValue = false;
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent[{1}]:IsReferencedInHierarchy({0})", nOid, (OID_Long));}
            try {
                serverReturnValue = this.InternalIsReferencedInHierarchy(nOid);
                return serverReturnValue;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.IsReferencedInHierarchy(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
            finally {
                ProxyLog.DoLog("AlternativeComponent[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, serverReturnValue, (OID_Long));
            }
        }

        #endregion

        #region Undo

        /// <summary>
        /// Uses only the first entry of the operation. Each case restores the logged value into its
        /// field, and no case calls the server, so only local state is rolled back.
        /// </summary>
        void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty property = operation[0];
            ProxyTypes.PropertyId propId = property.Id;
            object propValue = property.Value;
            switch (propId)
            {
                #region Data Properties
                case ProxyTypes.PropertyId.AlternativeComponent_ComponentRef:
                    ProxyLog.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldComponent + "] Orig Value = [" + propValue + "].", "Undo");
                    // The current instance is kept before the field takes the logged one, and the
                    // coupler is then set to match. A null reference restores OID 0.
                    Component RefTemp = _fieldComponent;
                    _fieldComponent = (Component)propValue;
                    if(_fieldComponent != null)
                    {
                        _fieldComponentId.SetOID(_fieldComponent.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldComponentId.SetOID(0, SessionInstance);
                    }
                    propValue = RefTemp;
                    break;
                case ProxyTypes.PropertyId.AlternativeComponent_PlacementOffset:
                    ProxyLog.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldPlacementOffset + "] Orig Value = [" + propValue + "].", "Undo");
                    // The offset being replaced is detached unless it is the same instance being
                    // restored.
                    if (_fieldPlacementOffset != null && _fieldPlacementOffset != propValue)
                    {
                        _fieldPlacementOffset.RemoveFromSubObjectCacheAndSetParentNull();
                    }
                    PlacementOffset fieldPlacementOffset = _fieldPlacementOffset;
                    _fieldPlacementOffset = (PlacementOffset)propValue;
                    // A restored offset is attached again exactly as the setter attaches a new
                    // one: parent first, then the sub-object cache.
                    if (_fieldPlacementOffset != null)
                    {
                        _fieldPlacementOffset.SetParent(this, false, true);
                        _fieldPlacementOffset.AddToServerObjectSubObjectCache(this);
                    }
                    propValue = fieldPlacementOffset;
                    break;
                case ProxyTypes.PropertyId.AlternativeComponent_TeachPosition:
                    ProxyLog.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propId + "] Value ] [" + this._fieldTeachPosition + "] Orig Value = [" + propValue + "].", "Undo");
                    bool TeachPositionTemp = _fieldTeachPosition;
                    // The logged value is unboxed to bool, so an entry for this id must hold a
                    // boxed bool.
                    _fieldTeachPosition = (bool)propValue;
                    propValue = TeachPositionTemp;
                    break;
                #endregion
                default:
                    // Property ids without a case here, including any custom ones, go to
                    // OnCustomUndo.
                    propValue = OnCustomUndo(propId, propValue);
                    break;
            }
        }
        #endregion

        #region Internal Methods

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)(nOid));
        }

        /// <summary>
        /// Shallow search in a fixed order: this object, then PlacementOffset, then the default
        /// feeder type, then the default reserve type, each checked directly and then recursively,
        /// then the custom hook. The Component reference is not searched here, unlike in
        /// InternalFindObjectDeep.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject serverReturnValue;
            try {
                if ((this.OID_Long == nOid))
                {
                    serverReturnValue = this;
                    return serverReturnValue;
                }
                // Search sub objects
                ProxyArch.Interfaces.IObject result = null;
                if ((this._fieldPlacementOffset != null))
                {
                    if ((this._fieldPlacementOffset.OID_Long == nOid))
                    {
                        serverReturnValue = this._fieldPlacementOffset;
                        return serverReturnValue;
                    }
                    // The recursion goes through InternalIObject, so the sub-object's unlogged
                    // search runs rather than its public wrapper.
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldPlacementOffset)).InternalFindObject(nOid);
                    if ((result != null))
                    {
                        serverReturnValue = result;
                        return serverReturnValue;
                    }
                }
                if ((this._fieldDefaultFeederType != null))
                {
                    if ((this._fieldDefaultFeederType.OID_Long == nOid))
                    {
                        serverReturnValue = this._fieldDefaultFeederType;
                        return serverReturnValue;
                    }
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindObject(nOid);
                    if ((result != null))
                    {
                        serverReturnValue = result;
                        return serverReturnValue;
                    }
                }
                if ((this._fieldDefaultReserveType != null))
                {
                    if ((this._fieldDefaultReserveType.OID_Long == nOid))
                    {
                        serverReturnValue = this._fieldDefaultReserveType;
                        return serverReturnValue;
                    }
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindObject(nOid);
                    if ((result != null))
                    {
                        serverReturnValue = result;
                        return serverReturnValue;
                    }
                }
                // Call custom code for other objects
                result = OnInternalFindObject(nOid);
                serverReturnValue = result;
                return serverReturnValue;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.InternalFindObject(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)(nOid));
        }

        /// <summary>
        /// Like InternalFindObject, but it also follows Component. The first match in the order
        /// this, Component, offset, feeder type, reserve type wins.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try {
                if ((this.OID_Long == nOid))
                {
                    return this;
                }
                // Search sub-objects
                ProxyArch.Interfaces.IObject result = null;
                // Resolves the Component from the coupler first when needed, so a search can
                // create and cache the instance as a side effect.
                if (((this._fieldComponent == null) 
                            && (this._fieldComponentId.IsLoaded == true)))
                {
                    this._fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
                }
                if ((this._fieldComponent != null))
                {
                    if ((this._fieldComponent.OID_Long == nOid))
                    {
                        return this._fieldComponent;
                    }
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldComponent)).InternalFindObjectDeep(nOid);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                if ((this._fieldPlacementOffset != null))
                {
                    if ((this._fieldPlacementOffset.OID_Long == nOid))
                    {
                        return this._fieldPlacementOffset;
                    }
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldPlacementOffset)).InternalFindObjectDeep(nOid);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                if ((this._fieldDefaultFeederType != null))
                {
                    if ((this._fieldDefaultFeederType.OID_Long == nOid))
                    {
                        return this._fieldDefaultFeederType;
                    }
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindObjectDeep(nOid);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                if ((this._fieldDefaultReserveType != null))
                {
                    if ((this._fieldDefaultReserveType.OID_Long == nOid))
                    {
                        return this._fieldDefaultReserveType;
                    }
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindObjectDeep(nOid);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                // Call custom code for other objects
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.InternalFindObjectDeep(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)(nServerObjectId));
        }

        /// <summary>
        /// Compares the coupler's OID before any Component instance exists and creates the instance
        /// only on a hit. This object's own OID is not compared. Sub-objects follow in the usual
        /// order, then the custom hook.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try {
                ProxyArch.Interfaces.IObject result = null;
                if (((this._fieldComponentId.IsLoaded == true) 
                            && (this._fieldComponentId.OID == nServerObjectId)))
                {
                    if ((this._fieldComponent == null))
                    {
                        this._fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
                    }
                    // Logs the found Component's object type, reading it from the instance just
                    // resolved.
                    ProxyLog.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldComponent.ObjectType);
                    return _fieldComponent;
                }
                if ((this._fieldPlacementOffset != null))
                {
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldPlacementOffset)).InternalFindServerObject(nServerObjectId);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                if ((this._fieldDefaultFeederType != null))
                {
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalFindServerObject(nServerObjectId);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                if ((this._fieldDefaultReserveType != null))
                {
                    result = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalFindServerObject(nServerObjectId);
                    if ((result != null))
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.InternalFindServerObject(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The hierarchy level is raised by one at this object, so a caller passing 0 records the
        /// Component at level 1. Its own children are recorded deeper by its recursion.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try {
                nHierarchyLevel += 1;
                // When bOnlyIncludeLoaded is true, a Component known only by OID is not created
                // and so is not reported.
                if (((bOnlyIncludeLoaded == false) 
                            && ((this._fieldComponent == null) 
                            && (this._fieldComponentId.IsLoaded == true))))
                {
                    this._fieldComponent = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProxyBiz.Objects.Component>(SessionInstance, _fieldComponentId);
                }
                if (((this._fieldComponent != null) 
                            && (this._fieldComponent.IsServerObject == true)))
                {
                    // A Component already in the dictionary keeps its first recorded level, but
                    // its children are still walked again.
                    if ((dictServerObjects.ContainsKey(this._fieldComponent) == false))
                    {
                        dictServerObjects.Add(this._fieldComponent, nHierarchyLevel);
                    }
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldComponent)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // Resource sub-objects are skipped. Only the non-resource offset, feeder type and
                // reserve type are descended into, at the same raised level.
                if (((this._fieldPlacementOffset != null) 
                            && (this._fieldPlacementOffset.IsResourceObject == false)))
                {
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldPlacementOffset)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldDefaultFeederType != null) 
                            && (this._fieldDefaultFeederType.IsResourceObject == false)))
                {
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (((this._fieldDefaultReserveType != null) 
                            && (this._fieldDefaultReserveType.IsResourceObject == false)))
                {
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The custom hook sees the raised level, like the sub-objects.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.InternalGetChildServerObjects(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Collects this object first, then recurses into sub-objects that are neither resource nor
        /// named objects. The referenced Component is never collected.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyInterface.IObject> childObjects)
        {
            try {
                childObjects.Add(this);
                if (((this._fieldPlacementOffset != null) 
                            && ((this._fieldPlacementOffset.IsResourceObject == false) 
                            && (this._fieldPlacementOffset.IsNamedObject == false))))
                {
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldPlacementOffset)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldDefaultFeederType != null) 
                            && ((this._fieldDefaultFeederType.IsResourceObject == false) 
                            && (this._fieldDefaultFeederType.IsNamedObject == false))))
                {
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalGetChildSubObjects(childObjects);
                }
                if (((this._fieldDefaultReserveType != null) 
                            && ((this._fieldDefaultReserveType.IsResourceObject == false) 
                            && (this._fieldDefaultReserveType.IsNamedObject == false))))
                {
                    ((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.InternalGetChildSubObjects(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)(nOid));
        }

        /// <summary>
        /// Component is checked only if its instance already exists. An OID held only in the
        /// coupler is not resolved here, unlike in InternalFindObjectDeep, so such a reference
        /// yields false unless a later check matches.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try {
                if ((this.OID_Long == nOid))
                {
                    return true;
                }
                // Search sub-objects
                if ((this._fieldComponent != null))
                {
                    if ((this._fieldComponent.OID_Long == nOid))
                    {
                        return true;
                    }
                    if ((((ProxyArch.Interfaces.InternalIObject)(this._fieldComponent)).InternalIsReferencedInHierarchy(nOid) == true))
                    {
                        return true;
                    }
                }
                if ((this._fieldPlacementOffset != null))
                {
                    if ((this._fieldPlacementOffset.OID_Long == nOid))
                    {
                        return true;
                    }
                    if ((((ProxyArch.Interfaces.InternalIObject)(this._fieldPlacementOffset)).InternalIsReferencedInHierarchy(nOid) == true))
                    {
                        return true;
                    }
                }
                if ((this._fieldDefaultFeederType != null))
                {
                    if ((this._fieldDefaultFeederType.OID_Long == nOid))
                    {
                        return true;
                    }
                    if ((((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultFeederType)).InternalIsReferencedInHierarchy(nOid) == true))
                    {
                        return true;
                    }
                }
                if ((this._fieldDefaultReserveType != null))
                {
                    if ((this._fieldDefaultReserveType.OID_Long == nOid))
                    {
                        return true;
                    }
                    if ((((ProxyArch.Interfaces.InternalIObject)(this._fieldDefaultReserveType)).InternalIsReferencedInHierarchy(nOid) == true))
                    {
                        return true;
                    }
                }
                // Call custom code for other objects
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                ProxyLog.DoLog("AlternativeComponent.InternalIsReferencedInHierarchy(): Got exception!", ProxyLog.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region Static Creator Methods

        /// <summary>
        /// Creates the record on the server already filled with the given values. Only the
        /// arguments that are supplied are copied into the request data; the rest keep the
        /// contract's defaults.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponent(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponent(ProxyBiz.Objects.Component objComponent, ProxyBiz.Objects.PlacementOffset objPlacementOffset, System.Nullable<bool> bTeachPosition) : base()
        {
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent(objComponent==null?0:objComponent.OID,objPlacementOffset==null?0:objPlacementOffset.OID,bTeachPosition)");}
            // Use a transaction. This allows LoadData to use
            // property values from the constructor.
            using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                // Wrap entire method in a lock
                lock ((this.LockObject)) {
                    while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                ProxyContracts.Data.Business.Objects.AlternativeComponent data = new ProxyContracts.Data.Business.Objects.AlternativeComponent();
                                if ((objComponent != null))
                                {
                                    // Only the Component's OID travels to the server, not the
                                    // object.
                                    data.Component_Long = objComponent.OID_Long;
                                }
                                if ((objPlacementOffset != null))
                                {
                                    // The offset is sent as a stub carrying only its OID. Its
                                    // other fields are not transmitted.
                                    data.PlacementOffset = (new ProxyContracts.Data.Business.Objects.PlacementOffset { OID_Long = (objPlacementOffset.OID_Long) });
                                }
                                // A bTeachPosition without a value leaves TeachPosition at the
                                // contract default rather than sending false explicitly.
                                if ((bTeachPosition.HasValue == true))
                                {
                                    data.TeachPosition = bTeachPosition.Value;
                                }
                                // The data the server returns, not the arguments, is loaded, so
                                // the fields reflect what the server stored.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex) {
                            ProxyLog.DoLog("AlternativeComponent(ProxyBiz.Component objComponent,ProxyBiz.PlacementOffset objPlacementOffset,bool? bTeachPosition): Got exception!", ProxyLog.LogLevel.Error, ex);
                            throw;
                        }
                    } // while (nRetryCount < MaxNumberOfRetryAttempts)
                } // lock (this.LockObject)
                // The commit runs after the loop even if no attempt succeeded without an
                // exception.
                trans.Commit();
            } // Using
        }

        /// <summary>
        /// Session-bound form of the creator above. Validation, request building and loading are
        /// identical, using the given session's channel and retry limit.
        /// </summary>
        public AlternativeComponent(ProxyBiz.Objects.Component objComponent, ProxyBiz.Objects.PlacementOffset objPlacementOffset, System.Nullable<bool> bTeachPosition, ProxyArch.Objects.Session session) : base(session)
        {
            if ((ProxyLog.IsDebugEnabled == true)){ProxyLog.DoLog("Starting AlternativeComponent(objComponent==null?0:objComponent.OID,objPlacementOffset==null?0:objPlacementOffset.OID,bTeachPosition)");}
            // Use a transaction. This allows LoadData to use
            // property values from the constructor.
            using (var trans = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {
                int nRetryCount = 0;
                // Wrap entire method in a lock
                lock ((this.LockObject)) {
                    while (nRetryCount < (long)(this.SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false)))
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                ProxyContracts.Data.Business.Objects.AlternativeComponent data = new ProxyContracts.Data.Business.Objects.AlternativeComponent();
                                if ((objComponent != null))
                                {
                                    data.Component_Long = objComponent.OID_Long;
                                }
                                if ((objPlacementOffset != null))
                                {
                                    data.PlacementOffset = (new ProxyContracts.Data.Business.Objects.PlacementOffset { OID_Long = (objPlacementOffset.OID_Long) });
                                }
                                if ((bTeachPosition.HasValue == true))
                                {
                                    data.TeachPosition = bTeachPosition.Value;
                                }
                                // The returned snapshot replaces everything, including an offset
                                // whose OID the server may have resolved differently from the stub
                                // that was sent.
                                this.LoadData(this.GetChannel().CreateWithInitialData(data));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex) {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (System.Net.Sockets.SocketException ex) {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, SessionInstance);
                            continue;
                        }
                        catch (Exception ex) {
                            ProxyLog.DoLog("AlternativeComponent(ProxyBiz.Component objComponent,ProxyBiz.PlacementOffset objPlacementOffset,bool? bTeachPosition, ProxyArch.Session session): Got exception!", ProxyLog.LogLevel.Error, ex);
                            throw;
                        }
                    } // while (nRetryCount < MaxNumberOfRetryAttempts)
                } // lock (this.LockObject)
                trans.Commit();
            } // Using
        }

        #endregion
    }
    # endregion
}
