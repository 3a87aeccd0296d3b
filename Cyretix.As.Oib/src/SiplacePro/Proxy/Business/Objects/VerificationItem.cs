/*
 * A client-side proxy for a verification item: a non-server object holding two references, to a
 * printer verification item definition and to a rule set, plus a verification mode, all mirrored
 * to a remote service channel. Data comes in two ways: from the service through the constructors'
 * Create call and Reload, or from a parent that already holds the data contract. LoadData then
 * copies it into coupler fields and registers the instance in the session's object cache. Property
 * setters send each change through the channel inside a transaction and record the old value with
 * the rollback manager; IUndo.Undo swaps that value back, and server update notifications apply
 * packets by property id. Every remote call runs under LockObject in a retry loop that checks
 * session liveness and passes communication and socket errors to a helper that moves the retry
 * counter. The Find and GetChild methods walk the referenced objects, resolving couplers into
 * proxy instances on demand, and then defer to On... hooks.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using ContractBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
using DataBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using NodesNotifications = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

#region Using statements

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using System.ComponentModel;
using System.Runtime.Serialization;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed partial class VerificationItem : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Runs after binary deserialization. It first attaches the object to the session that is
        /// being initialized for deserialization. Only then can the cache registration and the
        /// parent restoration find that session. When no such session exists, the cache step is
        /// skipped but parents are still restored.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// A coupler holds the referenced object's OID, and the field below caches the resolved
        /// proxy. A null field with a loaded coupler means "known but not yet resolved". A null
        /// field with an unloaded coupler means there is no reference.
        /// </summary>
        private readonly Coupler         _fieldVerificationItemDefinitionId = new Coupler();
        private          PrinterVerificationItemDefinition _fieldVerificationItemDefinition;
        /// <summary>
        /// Same coupler-plus-cache pair as the definition, for the rule set reference.
        /// </summary>
        private readonly Coupler         _fieldVerificationItemRuleSetId = new Coupler();
        private          PrinterVerificationItemRuleSet _fieldVerificationItemRuleSet;
        /// <summary>
        /// Kept only locally; the Mode getter returns it without any lock or server call, and it
        /// changes only through LoadData, the setter, update packets and Undo.
        /// </summary>
        private          VerificationMode _fieldMode;

        /// <summary>
        /// Asks the service to create a new object and loads the returned data into this instance.
        /// It relies on SessionInstance as the base default constructor leaves it, instead of a
        /// session passed in.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerificationItem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VerificationItem() {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("VerificationItem()")) {
                if(Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem()");
                }
                // The loop body never increments retry. Only ForceCheckAlive and
                // HandleCommunicationError change it, through ref, so how many passes the loop
                // makes depends on them. When it reaches MaxNumberOfRetryAttempts the loop just
                // ends, and this code throws nothing of its own.
                int retry = 0;
                // The lock is held for the whole retry loop, so other calls on this instance wait.
                // LoadData takes the same lock again on the same thread, which C# lock (Monitor)
                // allows because it is reentrant.
                lock (LockObject) {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            // While the session is still initializing, the call goes ahead even if
                            // the service has not yet been marked alive. Otherwise a dead service
                            // is probed first and the call waits for a later pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else {
                                // Create returns the new object's data contract, and LoadData
                                // assigns its OID and registers this instance in the object cache.
                                LoadData(GetChannel().Create());
                                // Marking the service alive after a successful call lets later
                                // operations skip the liveness probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e) {
                            // The exception is rethrown unchanged after logging, so the caller
                            // sees the original error and the object stays unloaded.
                            Logger.DoLog("VerificationItem(): Got exception!", Logger.LogLevel.Error,  e);
                            throw;
                        }
                    }
                } // lock (...
            } // using( ...
        }

        /// <summary>
        /// Same create-and-load retry sequence as the parameterless constructor, but bound to the
        /// given session through base(session). Every channel, cache and retry setting then comes
        /// from that session.
        /// </summary>
        public VerificationItem(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("VerificationItem(ProxyArch.Session session)")) {
                if(Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem()");
                }
                int retry = 0;
                lock (LockObject) {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else {
                                // The channel is looked up for this instance's session, so the
                                // object is created on that session's service.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e) {
                            Logger.DoLog("VerificationItem(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,  e);
                            throw;
                        }
                    }
                } // lock (...
            } // using( ...
        }


        /// <summary>
        /// Wraps data that has already been fetched, for example as part of a parent's load, so no
        /// server call is made. The parent is set before LoadData so the object is already attached
        /// when it registers itself, and the sub-object cache entry is added last, once the object
        /// is loaded.
        /// </summary>
        internal VerificationItem(DataBiz.Objects.VerificationItem data, NodesNotifications.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            SetParent(parent, true);
            
            LoadData(data);
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but SetParent is called with false and the association id
        /// is kept. OnUpdatedAssociation later reports that id to the service.
        /// </summary>
        internal VerificationItem(DataBiz.Objects.VerificationItem data, NodesNotifications.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            SetParent(parent, false);
            
            LoadData(data);
            
            // Stored after LoadData; LoadData does not touch _aid, so the order does not matter
            // for it.
            _aid	= aid;

            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Built from a server create notification instead of a data contract. Fields start at
		/// their defaults, and only the update attached to the notification, if any, fills them in.
		/// </summary>
		internal VerificationItem(NodesNotifications.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate) {
            SetParent(parent);

            UpdateObjectType(ObjectType.VerificationItem);

            // Check if its an update for creation.
            if (notificationCreate.NotificationUpdate != null) {
                // Applies the packets the same way as a later update notification: references by
                // OID, mode by value.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
			
			// IsLoaded is set only after the update packets are applied. For a resource object, a
			// later LoadData call then returns early.
			IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty object under a parent with an association id, with no data and no
        /// server call. The couplers stay unloaded, so both reference getters return null until
        /// data arrives.
        /// </summary>
        internal VerificationItem(NodesNotifications.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            SetParent(parent);
            
            UpdateObjectType(ObjectType.VerificationItem);
            _aid	= aid;
            // Marked loaded although nothing was read; for a resource object this also makes later
            // LoadData calls return early.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        
        
        /// <summary>
        /// Entry point used through the base type. Data of any other contract type is ignored
        /// without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataBiz.Objects.VerificationItem o = data as DataBiz.Objects.VerificationItem;
            if (o != null){
                LoadData(o);
            }
        }
        
        /// <summary>
        /// Copies a data contract into this proxy. It sets the OID, registers the object in the
        /// session caches, and resets the resolved references so they are looked up again from the
        /// new OIDs.
        /// </summary>
        internal void LoadData(DataBiz.Objects.VerificationItem data){

            lock(LockObject){
                // Resource objects load only once; after that, LoadData, and with it Reload,
                // leaves their fields unchanged.
                if (IsLoaded && IsResourceObject){
                    return;
                }
                Logger.DoLog("Loading VerificationItem with OID: {0}", data.OID_Long);
                // IsLoaded stays false until the final line. If any step below throws, the object
                // remains marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary id that the session maps to a permanent one. For
                // example, data with OID -5 and MapOids[-5] = 1200 ends up with OID 1200. The data
                // contract itself is changed, not just this proxy.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)){
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }


                // Delegate call to NonServerObjectBase
                SetOid(data.OID_Long);
                // The OID is set before the base load and before the cache calls, because the
                // cache entries below are keyed by OID_Long.
                base.LoadData(data);

                // Add non-server object to the session's object cache using the O-ID that was just set
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                //----------------------------------------------------------------
                // Load primitives
                //----------------------------------------------------------------
                _fieldMode = (ProxyBizTypes.VerificationMode) data.Mode_Int;
                //----------------------------------------------------------------
                // Load couplers
                //----------------------------------------------------------------
                _fieldVerificationItemDefinitionId.SetOID(data.VerificationItemDefinition_Long, SessionInstance);
                // Dropping the cached proxy makes the getter resolve the reference again from the
                // coupler's new OID; otherwise it could keep returning an object for the old OID.
                _fieldVerificationItemDefinition = null;
                _fieldVerificationItemRuleSetId.SetOID(data.VerificationItemRuleSet_Long, SessionInstance);
                // Same reset for the rule set, for the same reason.
                _fieldVerificationItemRuleSet = null;
                //----------------------------------------------------------------
                // NOTE: We're not loading any of the containees.
                //----------------------------------------------------------------
                //----------------------------------------------------------------
                // Client-side initialization
                //----------------------------------------------------------------
                if (IsResourceObject){
                    // Resource objects go into a second, static non-server cache as well, the same
                    // one OnDeserialization fills.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.VerificationItem);

                // The completion hook runs while IsLoaded is still false, so code it triggers sees
                // the object as still loading.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload the data from the server
        /// </summary>
        public override void Reload() {
            // Fetches the current state from the service by this object's OID, its parent id and
            // the server object id, then runs it through LoadData. Because of LoadData's early
            // return, a resource object that is already loaded is not refreshed.
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("Reload")) {
                if(Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem.Reload()");
                }
                int retry = 0;
                lock (LockObject) {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else {
                                DataBiz.Objects.VerificationItem data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e) {
                            Logger.DoLog("VerificationItem.Reload(): Got exception!", Logger.LogLevel.Error,  e);
                            throw;
                        }
                    }
                } // lock (...
            } // using( ...
        }
        
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
        public PrinterVerificationItemDefinition VerificationItemDefinition
        {
            // Resolves the reference on first access. If the coupler holds an OID and no proxy is
            // cached yet, the helper returns or creates the matching server object and caches it
            // here. With an unloaded coupler the result is null.
            get
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterVerificationItemDefinition VerificationItemDefinition")) {
                    try {
                        // The check is repeated on each read, so after LoadData or a null undo
                        // clears the cache, the next read resolves again.
                        if (_fieldVerificationItemDefinition == null && _fieldVerificationItemDefinitionId.IsLoaded) {
                            _fieldVerificationItemDefinition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemDefinition>(SessionInstance, _fieldVerificationItemDefinitionId);
                        }

                        return _fieldVerificationItemDefinition;
                    }
                    catch (Exception e) {
                        Logger.DoLog("VerificationItem:ProxyBiz.PrinterVerificationItemDefinition VerificationItemDefinition: Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }
            }
            // Sends the new reference to the service and then updates the coupler, the rollback
            // record and the cached proxy, in that order and inside a transaction.
            set {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterVerificationItemDefinition VerificationItemDefinition")) {

                    // Two cases skip the call. The value equals the cached proxy, or the value is
                    // null and there is no reference at all. When the reference is known but not
                    // yet resolved, even an equal value goes to the server.
                    if ((_fieldVerificationItemDefinition != null && _fieldVerificationItemDefinition.Equals(value)) || (!_fieldVerificationItemDefinitionId.IsLoaded && value == null)){
                        return;
                    }

                    // Runs before the transaction and the lock are opened, so an exception here
                    // changes nothing.
                    ValidateObjectSessionInstances(value);
                    // Commit is reached only after the loop. An exception from the loop leaves the
                    // using block without Commit, and the scope is disposed uncommitted.
                    using (DataBase.TransactionScope transaction = new DataBase.TransactionScope(SessionInstance)) {
                        int retry = 0;
                        lock (LockObject) {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else {
                                        if (value != null) {
                                            // The server call comes first, so if it throws, the
                                            // local coupler, rollback record and cached proxy stay
                                            // unchanged for the next pass.
                                            GetChannel().set_VerificationItemDefinitionRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            _fieldVerificationItemDefinitionId.SetOID(value.OID_Long, SessionInstance);
                                            // The old proxy, possibly null, is recorded before it
                                            // is overwritten; IUndo.Undo later receives it under
                                            // this property id.
                                            RollbackManager.Set(_fieldVerificationItemDefinition, PropertyId.VerificationItem_VerificationItemDefinitionRef, this);
                                            _fieldVerificationItemDefinition = value;
                                        }
                                        else {
                                            // Clearing uses a separate channel method with a null
                                            // argument instead of an OID. The coupler is then set
                                            // to OID 0.
                                            GetChannel().set_VerificationItemDefinition_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldVerificationItemDefinitionId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldVerificationItemDefinition, PropertyId.VerificationItem_VerificationItemDefinitionRef, this);
                                            _fieldVerificationItemDefinition = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("VerificationItem:ProxyBiz.PrinterVerificationItemDefinition VerificationItemDefinition: Got exception!", Logger.LogLevel.Error,  e);
                                    throw;
                                }
                            }
                        } // lock (...
                        // The transaction is committed once the loop has ended, whether by break
                        // or by running out of retries.
                        transaction.Commit();
                    } // using( ...

                }
            }
        }
        
        [Documentation("")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
        public PrinterVerificationItemRuleSet VerificationItemRuleSet
        {
            // Same on-demand resolution as VerificationItemDefinition, using the rule set coupler.
            get
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("get_ProxyBiz.PrinterVerificationItemRuleSet VerificationItemRuleSet")) {
                    try {
                        if (_fieldVerificationItemRuleSet == null && _fieldVerificationItemRuleSetId.IsLoaded) {
                            _fieldVerificationItemRuleSet = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemRuleSet>(SessionInstance, _fieldVerificationItemRuleSetId);
                        }

                        return _fieldVerificationItemRuleSet;
                    }
                    catch (Exception e) {
                        Logger.DoLog("VerificationItem:ProxyBiz.PrinterVerificationItemRuleSet VerificationItemRuleSet: Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }
            }
            // Mirrors the definition setter: the server call first, then the coupler, the rollback
            // record and the cache, all inside a transaction under LockObject.
            set {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBiz.PrinterVerificationItemRuleSet VerificationItemRuleSet")) {

                    // Skips the call for an equal cached proxy, or when null is set and no rule
                    // set is referenced.
                    if ((_fieldVerificationItemRuleSet != null && _fieldVerificationItemRuleSet.Equals(value)) || (!_fieldVerificationItemRuleSetId.IsLoaded && value == null)){
                        return;
                    }

                    ValidateObjectSessionInstances(value);
                    using (DataBase.TransactionScope transaction = new DataBase.TransactionScope(SessionInstance)) {
                        int retry = 0;
                        lock (LockObject) {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else {
                                        if (value != null) {
                                            // Sends the new rule set's OID; a failure here leaves
                                            // local state as it was.
                                            GetChannel().set_VerificationItemRuleSetRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            _fieldVerificationItemRuleSetId.SetOID(value.OID_Long, SessionInstance);
                                            RollbackManager.Set(_fieldVerificationItemRuleSet, PropertyId.VerificationItem_VerificationItemRuleSetRef, this);
                                            _fieldVerificationItemRuleSet = value;
                                        }
                                        else {
                                            // Clears the reference on the server, then sets the
                                            // coupler to OID 0 and drops the cached proxy.
                                            GetChannel().set_VerificationItemRuleSet_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            _fieldVerificationItemRuleSetId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldVerificationItemRuleSet, PropertyId.VerificationItem_VerificationItemRuleSetRef, this);
                                            _fieldVerificationItemRuleSet = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("VerificationItem:ProxyBiz.PrinterVerificationItemRuleSet VerificationItemRuleSet: Got exception!", Logger.LogLevel.Error,  e);
                                    throw;
                                }
                            }
                        } // lock (...
                        // Commits after the loop; an exception skips this and the scope is
                        // disposed uncommitted.
                        transaction.Commit();
                    } // using( ...

                }
            }
        }
        
        /// <summary>
        /// The DefaultValue attribute is metadata for designers and property grids. The field's
        /// actual start value comes from LoadData or from the enum's zero value.
        /// </summary>
        [DefaultValue(ProxyBizTypes.VerificationMode.Local)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
        public VerificationMode Mode
        {
            // Reads only the local field; the server value is picked up through LoadData or update
            // packets.
            get
            {
                return _fieldMode;
            }
            // Sends the mode to the service as its integer value, then records the old mode for
            // rollback and stores the new one.
            set
            {
                using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("set_ProxyBizTypes.VerificationMode Mode")) {

                    // Enum Equals compares values, so setting the current mode makes no server
                    // call and opens no transaction.
                    if (_fieldMode.Equals(value)){
                        return;
                    }

                    using (DataBase.TransactionScope transaction = new DataBase.TransactionScope(SessionInstance)) {
                        int retry = 0;
                        lock (LockObject) {
                            while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                                try {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                    }
                                    else {
                                        // The cast to int matches LoadData, which reads Mode_Int
                                        // back with the opposite cast.
                                        GetChannel().set_Mode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        // The old mode is boxed into the rollback record, and
                                        // IUndo.Undo unboxes it back to VerificationMode.
                                        RollbackManager.Set(_fieldMode, PropertyId.VerificationItem_Mode, this);
                                        _fieldMode = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                }
                                catch (System.ServiceModel.CommunicationException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e) {
                                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                                }
                                catch (Exception e) {
                                    Logger.DoLog("VerificationItem:ProxyBizTypes.VerificationMode Mode: Got exception!", Logger.LogLevel.Error,  e);
                                    throw;
                                }
                            }
                        } // lock (...
                        // Committed after the loop, the same as in the reference setters.
                        transaction.Commit();
                    } // using( ...

                }
            }
        }

        /// <summary>
        /// Reports this object's association id (_aid, cast to int) to the service in the same
        /// retry-and-liveness loop, with no transaction and no local state change.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if(Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem.OnUpdatedAssociation()");
                }
                int retry = 0;
                lock (LockObject) {
                    while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            }
                            else {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e) {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (Exception e) {
                            Logger.DoLog("VerificationItem.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error,  e);
                            throw;
                        }
                    }
                } // lock (...
            } // using( ...
        }

        /// <summary>
        /// Looks up the channel for this object's contract name and session through SessionManager.
        /// It is called for every remote operation instead of being kept in a field.
        /// </summary>
        private ContractBiz.Objects.IVerificationItem GetChannel(){
            return SessionManager.GetChannel<ContractBiz.Objects.IVerificationItem>("IVerificationItem", SessionInstance);
        }

#region Custom Code
#endregion
#region IProxy

        /// <summary>
        /// Exposes the underlying service channel for this session to callers that work through
        /// IProxy.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }

#endregion

        /// <summary>
        /// This type handles create notifications only through the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// The result comes entirely from the custom hook; this type has no sub-objects of its own
        /// to delete.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies a server update packet by packet, in order, and picks the field from each
        /// packet's property id.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets){
                // The packet version goes to the SetVersionAndUpdate helpers together with the new
                // value.
                int nVersion = packet.Version;

                switch ((PropertyId) packet.PropertyId_Int){
                    case PropertyId.VerificationItem_VerificationItemDefinitionRef: {
                        // A reference packet carries the new OID. The helper receives both the
                        // cached proxy by ref and the coupler, so it can update them together. The
                        // (long) cast is an unboxing conversion, so NewValue must hold a boxed
                        // long or an InvalidCastException follows.
                        SetVersionAndUpdateReference(PropertyId.VerificationItem_VerificationItemDefinitionRef, nVersion, ref _fieldVerificationItemDefinition, _fieldVerificationItemDefinitionId, (long)packet.NewValue);
                        break;
                    }
                    case PropertyId.VerificationItem_VerificationItemRuleSetRef: {
                        SetVersionAndUpdateReference(PropertyId.VerificationItem_VerificationItemRuleSetRef, nVersion, ref _fieldVerificationItemRuleSet, _fieldVerificationItemRuleSetId, (long)packet.NewValue);
                        break;
                    }
                    case PropertyId.VerificationItem_Mode: {
                        // The mode is unboxed straight into the enum; C# allows this when the
                        // boxed value is the enum itself or its underlying integer type.
                        SetVersionAndUpdate(PropertyId.VerificationItem_Mode, nVersion, ref _fieldMode, (ProxyBizTypes.VerificationMode)packet.NewValue);
                        break;
                    }
                    default: {
                        // Property ids this type does not know go to the custom hook, so the
                        // switch never fails on new properties.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Find the server-side object with the OID. The method iterates 
        /// through the hierarchy until it finds the object or runs out of objects.
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IObject instance any level in hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override NodesNotifications.Interfaces.IObject FindObject(int nOid){
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Find the server-side object with the OID. The method iterates 
        /// through the hierarchy until it finds the object or runs out of objects.
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IObject instance any level in hierarchy</returns>
        public override NodesNotifications.Interfaces.IObject FindObject(long nOid)
        {
            NodesNotifications.Interfaces.IObject foundObject = null;

            if(Logger.IsDebugEnabled){
                Logger.DoLog("Starting VerificationItem[{1}]:FindObject({0})", nOid, OID_Long);
            }
            
            try {
                // The internal search checks only this object's own OID before handing off to the
                // hook; referenced objects are searched by FindObjectDeep.
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.FindObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                if (foundObject != null){
                    Logger.DoLog("VerificationItem[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Logger.DoLog("VerificationItem[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        
        /// <summary>
        /// Find the server-side object with the OID. The method iterates 
        /// through the hierarchy until it finds the object or runs out of objects. 
        /// It looks for the O-ID match to all children within all hierarchy levels 
        /// for this object. It will only return an IServerObject object.
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IServerObject instance any level in hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override NodesNotifications.Interfaces.IObject FindObjectDeep(int nOid){
            // Widens the int OID to long and uses the long overload.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Find the server-side object with the OID. The method iterates 
        /// through the hierarchy until it finds the object or runs out of objects. 
        /// It looks for the O-ID match to all children within all hierarchy levels 
        /// for this object. It will only return an IServerObject object.
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IServerObject instance any level in hierarchy</returns>
        public override NodesNotifications.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("FindObjectDeep")) {
                NodesNotifications.Interfaces.IObject foundObject = null;

                if (Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
            
                try {
                    // This call can resolve unresolved references and therefore create proxy
                    // instances as a side effect.
                    foundObject =  InternalFindObjectDeep(nOid);
                    return foundObject;
                } 
                catch (Exception e) {
                    Logger.DoLog("VerificationItem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error,  e);
                    throw;
                }
                finally {
                    if (foundObject != null){
                        Logger.DoLog("VerificationItem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                    }
                    else {
                        Logger.DoLog("VerificationItem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }

  

        
        /// <summary>
        /// Get all child server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag to retrieve only already loaded objects</param>
        /// <param name="nHierarchyLevel">Number of hierarchies to traverse to retrieve children of children</param>
        /// <param name="dictServerObjects">Pass in by reference a generic Dictionary of server objects</param>
        /// <returns>void</returns>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("GetChildServerObjects")) {
                // Checked before the try because the finally block reads dictServerObjects.Count;
                // a null there would throw from the finally block instead.
                if (dictServerObjects == null) {
                    throw new ArgumentNullException("dictServerObjects");
                }
                if(Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }

                try {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e) {
                    Logger.DoLog("VerificationItem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error,  e);
                    throw;
                }
                finally {
                    Logger.DoLog("VerificationItem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }


        /// <summary>
        /// Get all child server objects (only traverses one level deep).
        /// To be used in deletion (which traverses tree in a BFS manner).
        /// </summary>
        /// <param name="childObjects">Pass in by reference a generic object List.</param>
        /// <returns>void</returns>
        public override void GetChildSubObjects(List<NodesNotifications.Interfaces.IObject> childObjects)
        {
            // Null is rejected up front, because the internal method adds to the list without
            // checking.
            if (childObjects == null){
                 throw new ArgumentNullException("childObjects");
            }

            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }

                
        /// <summary>
        /// Find a server-side object with a specific O-ID.  
        /// </summary>
        /// <param name="nServerObjectId">The server object id to be searched for.</param>
        /// <returns>IObject corresponding to the nServerObjectId</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override NodesNotifications.Interfaces.IObject FindServerObject(int nServerObjectId){
            // Widens the int id to long and uses the long overload.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Find a server-side object with a specific O-ID.  
        /// </summary>
        /// <param name="nServerObjectId">The server object id to be searched for.</param>
        /// <returns>IObject corresponding to the nServerObjectId</returns>
        public override NodesNotifications.Interfaces.IObject FindServerObject(long nServerObjectId){
            NodesNotifications.Interfaces.IObject foundObject = null;

            if(Logger.IsDebugEnabled){
                Logger.DoLog("Starting VerificationItem[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
			
            try {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.FindServerObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
            finally {
                if (foundObject != null){
                    Logger.DoLog("VerificationItem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else {
                    Logger.DoLog("VerificationItem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Find the object with the specified oid is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">O-ID of NonServer object to find</param>
        /// <returns>bool indicating true if found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid){
            // Widens the int OID to long and uses the long overload.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Find the object with the specified oid is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">O-ID of NonServer object to find</param>
        /// <returns>bool indicating true if found.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope scope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool bIsOidInHierarchy = false;

                if(Logger.IsDebugEnabled){
                    Logger.DoLog("Starting VerificationItem[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
            
                try {
                    bIsOidInHierarchy = InternalIsReferencedInHierarchy(nOid);
                    return bIsOidInHierarchy;
                }
                catch (Exception e) {
                    Logger.DoLog("VerificationItem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,  e);
                    throw;
                }
                finally {
                    Logger.DoLog("VerificationItem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsOidInHierarchy, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Only the first entry of the operation is read. For the known properties it writes the
        /// recorded value back into the field and keeps each coupler in step with the restored
        /// proxy. The service is not called.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            Object value = undoProperty.Value;

            switch (id) {
                case PropertyId.VerificationItem_VerificationItemDefinitionRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVerificationItemDefinition + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // The current proxy is kept in a local before it is overwritten by the
                    // recorded one.
                    PrinterVerificationItemDefinition fieldVerificationItemDefinition = _fieldVerificationItemDefinition;
                    _fieldVerificationItemDefinition = (PrinterVerificationItemDefinition)value;
                    // The coupler follows the restored proxy: its OID when there is one, OID 0
                    // when the recorded value was null. The getter's resolution then agrees with
                    // the cache.
                    if (_fieldVerificationItemDefinition != null){
                        _fieldVerificationItemDefinitionId.SetOID(_fieldVerificationItemDefinition.OID_Long, SessionInstance);
                    }
                    else {
                        _fieldVerificationItemDefinitionId.SetOID(0, SessionInstance);
                    }
                    value = fieldVerificationItemDefinition;
                    break;
                case PropertyId.VerificationItem_VerificationItemRuleSetRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldVerificationItemRuleSet + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // Same swap for the rule set: keep the current proxy, restore the recorded
                    // one, and then sync the coupler.
                    PrinterVerificationItemRuleSet fieldVerificationItemRuleSet = _fieldVerificationItemRuleSet;
                    _fieldVerificationItemRuleSet = (PrinterVerificationItemRuleSet)value;
                    // The rule set coupler gets the restored object's OID, or 0 for null.
                    if (_fieldVerificationItemRuleSet != null){
                        _fieldVerificationItemRuleSetId.SetOID(_fieldVerificationItemRuleSet.OID_Long, SessionInstance);
                    }
                    else {
                        _fieldVerificationItemRuleSetId.SetOID(0, SessionInstance);
                    }
                    value = fieldVerificationItemRuleSet;
                    break;
                case PropertyId.VerificationItem_Mode:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMode + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // The value recorded by the Mode setter is a boxed VerificationMode, so the
                    // cast below unboxes it.
                    Object t = _fieldMode;
                    _fieldMode = (ProxyBizTypes.VerificationMode)value;
                    value = t;
                    break;
                }
                default:
                    // Property ids not handled here go to the custom undo hook, which returns the
                    // value to use.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        
        
        /// <summary>
        /// Find the server-side object with the OID. The methods iterates 
        /// through the hierarchy until it finds the object or runs out of objects.
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IObject instance any level in hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override NodesNotifications.Interfaces.IObject InternalFindObject(int nOid){
            // Widens the int OID to long and uses the long overload.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Find the server-side object with the OID. The methods iterates 
        /// through the hierarchy until it finds the object or runs out of objects.
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IObject instance any level in hierarchy</returns>
        public override NodesNotifications.Interfaces.IObject InternalFindObject(long nOid)
        {
            try {
                if (OID_Long == nOid){
                    return this;
                }
                
                
                return OnInternalFindObject(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.InternalFindObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }

        
        /// <summary>
        /// Find the server-side object with the OID. This can lead to an 
        /// NullReferenceExceptions if the Object tree is not completely 
        /// loaded before calling this method.
        /// This method overrides IServerObject's FindObjectDeep and also 
        /// considers this object as part of the search. (Use InternalFindObject
        /// to only look at sub-objects).
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IServerObject instance any level in hierarchy</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override NodesNotifications.Interfaces.IObject InternalFindObjectDeep(int nOid){
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Find the server-side object with the OID. This can lead to an 
        /// NullReferenceExceptions if the Object tree is not completely 
        /// loaded before calling this method.
        /// This method overrides IServerObject's FindObjectDeep and also 
        /// considers this object as part of the search. (Use InternalFindObject
        /// to only look at sub-objects).
        /// </summary>
        /// <param name="nOid">O-ID of server-side object to find</param>
        /// <returns> IServerObject instance any level in hierarchy</returns>
        public override NodesNotifications.Interfaces.IObject InternalFindObjectDeep(long nOid){
            try {
                NodesNotifications.Interfaces.IObject foundObject = null;
                if (OID_Long == nOid){
                    return this;
                }
                // Resolution happens before the check so a reference that is known but not cached
                // can still be matched and searched into.
                if (_fieldVerificationItemDefinition == null && _fieldVerificationItemDefinitionId.IsLoaded) {
                    _fieldVerificationItemDefinition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemDefinition>(SessionInstance, _fieldVerificationItemDefinitionId);
                }
                if (_fieldVerificationItemDefinition != null){
                    if (_fieldVerificationItemDefinition.OID_Long == nOid){
                        return _fieldVerificationItemDefinition;
                    }
                    // The cast to InternalIObject reaches the referenced object's own deep search,
                    // which recurses through its own references.
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldVerificationItemDefinition).InternalFindObjectDeep(nOid);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                // Reached only when nothing was found under the definition; the rule set is
                // resolved the same way.
                if (_fieldVerificationItemRuleSet == null && _fieldVerificationItemRuleSetId.IsLoaded) {
                    _fieldVerificationItemRuleSet = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemRuleSet>(SessionInstance, _fieldVerificationItemRuleSetId);
                }
                if (_fieldVerificationItemRuleSet != null){
                    if (_fieldVerificationItemRuleSet.OID_Long == nOid){
                        return _fieldVerificationItemRuleSet;
                    }
                    foundObject = ((Architecture.Interfaces.InternalIObject)_fieldVerificationItemRuleSet).InternalFindObjectDeep(nOid);
                    if (foundObject != null) {
                        return foundObject;
                    }
                }
                
                // The hook is the last fallback, and its result, possibly null, is returned as it
                // is.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }
        
        
        /// <summary>
        /// Find a server-side object with a specific O-ID internally without an IPC call.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to be searched for.</param>
        /// <returns>IObject corresponding to the nServerObjectId</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override NodesNotifications.Interfaces.IObject InternalFindServerObject(int nServerObjectId){
            // Widens the int id to long and uses the long overload.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Find a server-side object with a specific O-ID internally without an IPC call.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to be searched for.</param>
        /// <returns>IObject corresponding to the nServerObjectId</returns>
        public override NodesNotifications.Interfaces.IObject InternalFindServerObject(long nServerObjectId){
            try {
                if (_fieldVerificationItemDefinitionId.IsLoaded && _fieldVerificationItemDefinitionId.OID == nServerObjectId) {
                    if (_fieldVerificationItemDefinition == null) {
                        _fieldVerificationItemDefinition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemDefinition>(SessionInstance, _fieldVerificationItemDefinitionId);
                    }
                    // By now _fieldVerificationItemDefinition holds the resolved proxy, and its
                    // ObjectType goes into the log.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldVerificationItemDefinition.ObjectType);
                    return _fieldVerificationItemDefinition;
                }
                // Checked only when the definition did not match; a definition and a rule set with
                // the same OID would return the definition.
                if (_fieldVerificationItemRuleSetId.IsLoaded && _fieldVerificationItemRuleSetId.OID == nServerObjectId) {
                    if (_fieldVerificationItemRuleSet == null) {
                        _fieldVerificationItemRuleSet = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemRuleSet>(SessionInstance, _fieldVerificationItemRuleSetId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldVerificationItemRuleSet.ObjectType);
                    return _fieldVerificationItemRuleSet;
                }

                // With no direct reference matching, the hook decides the result.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }

        
        /// <summary>
        /// Get all child server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag to retrieve only already loaded objects</param>
        /// <param name="nHierarchyLevel">Number of hierarchies to traverse to retrieve children of children</param>
        /// <param name="dictServerObjects">Pass in by reference a generic Dictionary of server objects</param>
        /// <returns>void</returns>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try {
                // The level is raised before use, so direct references are stored one level below
                // the caller's. For example, a call with 0 records the definition with 1, and its
                // own call receives 1.
                nHierarchyLevel++;
                                
                // When bOnlyIncludeLoaded is true, unresolved references are skipped rather than
                // created, so only proxies that already exist are collected.
                if (!bOnlyIncludeLoaded && _fieldVerificationItemDefinition == null && _fieldVerificationItemDefinitionId.IsLoaded) {
                    _fieldVerificationItemDefinition = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemDefinition>(SessionInstance, _fieldVerificationItemDefinitionId);
                }

                // Only objects that report IsServerObject are added and walked; a resolved
                // reference that is not a server object is left out, along with its hierarchy.
                if (_fieldVerificationItemDefinition != null && _fieldVerificationItemDefinition.IsServerObject) {
                    // Dictionary.Add throws on a duplicate key, so an object already collected
                    // keeps the level recorded first. The recursive call below still runs for it.
                    if (!dictServerObjects.ContainsKey(_fieldVerificationItemDefinition)) {
                        dictServerObjects.Add(_fieldVerificationItemDefinition, nHierarchyLevel);
                    }

                    ((InternalIObject)_fieldVerificationItemDefinition).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // Same rule for the rule set: it is resolved only when not limited to loaded
                // objects.
                if (!bOnlyIncludeLoaded && _fieldVerificationItemRuleSet == null && _fieldVerificationItemRuleSetId.IsLoaded) {
                    _fieldVerificationItemRuleSet = ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterVerificationItemRuleSet>(SessionInstance, _fieldVerificationItemRuleSetId);
                }

                // Added and walked only as a server object, with the same duplicate check.
                if (_fieldVerificationItemRuleSet != null && _fieldVerificationItemRuleSet.IsServerObject) {
                    if (!dictServerObjects.ContainsKey(_fieldVerificationItemRuleSet)) {
                        dictServerObjects.Add(_fieldVerificationItemRuleSet, nHierarchyLevel);
                    }

                    ((InternalIObject)_fieldVerificationItemRuleSet).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // The hook receives the already raised level, so any extra children it adds sit
                // beside the references.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }


        /// <summary>
        /// Get all child server objects (only traverses one level deep).
        /// To be used in deletion (which traverses tree in a BFS manner).
        /// </summary>
        /// <param name="childObjects">Pass in by reference a generic object List.</param>
        /// <returns>void</returns>
        public override void InternalGetChildSubObjects(List<NodesNotifications.Interfaces.IObject> childObjects)
        {
            try {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }

        
        /// <summary>
        /// Find the object with the specified o-id is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">O-ID of NonServer object to find</param>
        /// <returns>bool indicating true if found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid){
            // Widens the int OID to long and uses the long overload.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Find the object with the specified o-id is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">O-ID of NonServer object to find</param>
        /// <returns>bool indicating true if found.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid){
            try {
                if (OID_Long == nOid){
                    return true;
                }

                // Only a cached proxy is examined; with the field null, even a loaded coupler
                // holding nOid is ignored.
                if (_fieldVerificationItemDefinition != null) {
                    if (_fieldVerificationItemDefinition.OID_Long == nOid){
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldVerificationItemDefinition).InternalIsReferencedInHierarchy(nOid)){
                        return true;
                    }
                }
                // The rule set is checked only after the definition and its whole hierarchy
                // returned false.
                if (_fieldVerificationItemRuleSet != null) {
                    if (_fieldVerificationItemRuleSet.OID_Long == nOid){
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldVerificationItemRuleSet).InternalIsReferencedInHierarchy(nOid)){
                        return true;
                    }
                }

                // The hook has the final say when neither reference led to nOid.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("VerificationItem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error,  e);
                throw;
            }
        }

    }
    
}
