/*
 * Keeps a client-side copy of a paste dispenser parameter set and sends every property write to a
 * remote service through a typed channel. The public constructors ask the service to create the
 * object and load the returned data, Reload fetches the data again, and the internal constructors
 * build the proxy from data or notifications received for a parent object. Every server call runs
 * under LockObject inside the same retry loop, which checks that the session is alive, retries on
 * communication or socket errors and rethrows anything else. Setters record the old value with the
 * rollback manager only after the server has accepted the new one, so IUndo.Undo can swap it back
 * locally, while ProcessUpdateNotification applies versioned changes pushed from the server.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Security;
    
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Serializable so the proxy can be written by .NET serialization. OnDeserialization runs after
    /// the field values are restored and reattaches the session, the cache entry and the parents,
    /// which the field data alone does not restore.
    /// </summary>
    [System.Serializable]
    public sealed class ParameterSetPasteDispenser : NonServerObjectBase
                                                    , IDeserializationCallback
                                                    , IProxy
                                                    , IUndo
    {
/// <summary>
/// Runs once the serializer has restored the whole object graph. The session must be set first
/// because the cache registration below reads _session. Only resource objects are registered again
/// in the static non-server cache under their OID, which matches what LoadData does for them.
/// Parent links are restored last, after the session is in place.
/// </summary>
void IDeserializationCallback.OnDeserialization(object sender)
{
    this.SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
    // Non-resource objects are not cached here, and nothing is cached if no session ended up
    // attached.
    if(null != _session && IsResourceObject)
    { 
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
    }
    SetParentsAfterDeserialization();
}



		
        /// <summary>
        /// Local copies of the six server properties. LoadData writes them, setters write them
        /// after a successful server call, update notifications and Undo write them too, and the
        /// getters read them directly with no server round trip. Only this field has an
        /// initializer, and it matches the DefaultValue attribute of its property; the other five
        /// keep their type defaults until data is loaded.
        /// </summary>
        private PasteDispensePosition _fieldPasteDispensePosition = ProxyBizTypes.PasteDispensePosition.Auto;
        /// <summary>
        /// Backs DispenseRate, whose RangeValue attribute declares 0 to 1000.
        /// </summary>
        private Int32 _fieldDispenseRate;
        private PasteDispenserMode _fieldPasteWhileClean;
        private bool _fieldPasteWithBoard;
        private PasteDispenserMode _fieldDeferPasteDispense;
        /// <summary>
        /// Backs DeferBoardCount, whose RangeValue attribute declares 0 to 100.
        /// </summary>
        private Int32 _fieldDeferBoardCount;
        
        /// This constructor only works when connecting to one SPI adapter. Please use ParameterSetPasteDispenser(SPI.Proxy.Architecture.Objects.Session session) if you are connecting to more than one adapter.
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetPasteDispenser(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ParameterSetPasteDispenser()
        {
            // Uses the session the base class supplies by default instead of one passed in. Apart
            // from that it runs the same create-and-load loop as the session overload below.
            using(new Log4NetRuntimeContextScope("ParameterSetPasteDispenser()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser()");
                }
                // Counts attempts. Both helpers receive it by reference so they can advance it,
                // and the loop ends once it reaches the session's MaxNumberOfRetryAttempts.
                int nTryCntr = 0;

                // The lock is held across every retry, so other threads cannot run setters, Reload
                // or LoadData on this object until creation has finished or failed.
                lock(LockObject)
                {
                    // If every attempt fails with a communication or socket error, the loop just
                    // ends and the constructor returns with nothing loaded, unless a helper
                    // throws.
                    while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is marked dead and is not still initializing, no
                            // call is attempted. The helper checks the connection, and the
                            // continue starts the loop over without reaching Create.
                            if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                            {
                                // Validate connection is 'alive'.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                continue;
                            }

                            // Asks the service for a new object. The returned data carries the OID
                            // and the initial values that LoadData copies into the fields.
                            Contracts.Data.Business.Objects.ParameterSetPasteDispenser objData = GetChannel().Create();
                            LoadData(objData);                        
                            // Marks the session alive after a successful round trip, so later
                            // calls skip the connection check.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException exCE) 
                        {
                            // Communication failures are retried. The helper updates the counter
                            // and the session state, so the next pass may take the
                            // connection-check branch.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            // Socket errors from the transport get the same retry handling as
                            // communication failures.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            // Any other exception is logged and rethrown at once without a retry,
                            // and the lock and logging scope are released on the way out.
                            Logger.DoLog("ParameterSetPasteDispenser(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">Session that holds the reference to the service instance that manages the object.</param>
        public ParameterSetPasteDispenser(ProxyArch.Session session)
            : base(session)
        {
            // Same create-and-load loop as the parameterless constructor, but it runs against the
            // session handed to the base constructor instead of a default one.
            using(new Log4NetRuntimeContextScope("ParameterSetPasteDispenser(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser()");
                }
                // Starts at zero for each construction, so a failed earlier object does not use up
                // attempts for this one.
                int nTryCntr = 0;

                lock(LockObject)
                {
                    while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Skips the Create call while the connection is known to be down and
                            // the session is not initializing.
                            if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                            {
                                // Validate connection is 'alive'.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                continue;
                            }

                            // The object is created on the server first. Its data, including the
                            // OID, only reaches this proxy through LoadData.
                            Contracts.Data.Business.Objects.ParameterSetPasteDispenser objData = GetChannel().Create();
                            LoadData(objData);                        
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException exCE) 
                        {
                            // Retried through the helper, which receives the counter by reference.
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            // Errors other than communication or socket failures end construction
                            // here with the exception propagating to the caller.
                            Logger.DoLog("ParameterSetPasteDispenser(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Builds the proxy from data already received for a parent, without any server call. The
		/// parent is set before LoadData, and the sub-object cache registration comes last, after
		/// LoadData has assigned the OID.
		/// </summary>
		internal ParameterSetPasteDispenser(Contracts.Data.Business.Objects.ParameterSetPasteDispenser data, IObject parent, ProxyArch.Session session)
			: base(session)
        {           
            // Differs from the association-id overload below only in the first flag passed to
            // SetParent.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, but it also keeps the association id, which
        /// OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal ParameterSetPasteDispenser(Contracts.Data.Business.Objects.ParameterSetPasteDispenser data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
			: base(session)
        {           
            SetParent(parent, false, true);
            LoadData(data);
            // Assigned after LoadData, so any code run from LoadData or its hook still sees the
            // previous _aid.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification. The base constructor receives the
        /// notification, the object type is set explicitly, and any update packets bundled with it
        /// are applied through ProcessUpdateNotification before the object is marked loaded.
        /// </summary>
        internal ParameterSetPasteDispenser(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) 
			: base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ParameterSetPasteDispenser);
            // A create notification without an update leaves all six fields at their initial
            // values.
            if(notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Set directly because LoadData, which would otherwise set it, is not called on this
            // path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a proxy for an association without any data. Every field keeps its initial
        /// value, yet the object counts as loaded, so a later LoadData on a resource object returns
        /// early.
        /// </summary>
        internal ParameterSetPasteDispenser(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session) 
			: base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.ParameterSetPasteDispenser);
            _aid = aid;

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        
        /// <summary>
        /// Entry point for data typed as the base contract class. Data of any other type, or null,
        /// is ignored silently because the as-cast yields null.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
			Contracts.Data.Business.Objects.ParameterSetPasteDispenser objData = data as Contracts.Data.Business.Objects.ParameterSetPasteDispenser;
            if (objData  != null)
            {
                LoadData(objData);
            }
        }

		/// <summary>
		/// Copies server data into this proxy under the object lock. The order matters: the OID is
		/// resolved and set first, then base.LoadData runs, then caches and fields are updated.
		/// IsLoaded becomes true again only at the very end, so an exception part way through
		/// leaves the object marked not loaded.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.ParameterSetPasteDispenser data) 
		{
            lock(LockObject)
            {
                // A resource object that is already loaded is never overwritten, not even by
                // Reload; the incoming data is ignored.
                if (IsLoaded && IsResourceObject) // If this is a resource do not reload.
                {
                    return;
                }
                // The OID is logged before any mapping, so it may still be a temporary negative
                // one.
                Logger.DoLog("Loading ParameterSetPasteDispenser with OID: {0}", data.OID_Long);
                
                // Cleared while loading, so code that checks IsLoaded during the copy sees the
                // object as incomplete.
                IsLoaded = false;

                // Replace the temp OID with the real one from the server. When the original
                // object was loaded there may be references to this object in other data objects which
                // have a negative OID.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: the data arrives with OID -7 and MapOids maps -7 to 3041. The data
                    // object itself is rewritten to 3041 before SetOid, which changes the caller's
                    // object in place. A negative OID with no mapping stays negative and is used
                    // as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // Set before base.LoadData and the cache calls, so they all work with the final
                // OID.
                SetOid(data.OID_Long);

                base.LoadData(data); // Always call to base to make sure property values are in sync between client and server.
                // This non-server objects has no server reference - Make sure it is not in newlycreate list. This would not leak but just create
                // a few artificial refcount upate over the lifetime of the client.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);



                //PasteDispensePosition
                _fieldPasteDispensePosition = (ProxyBizTypes.PasteDispensePosition)data.PasteDispensePosition_Int;

                //DispenseRate
                _fieldDispenseRate = data.DispenseRate;

                //PasteWhileClean
                _fieldPasteWhileClean = (ProxyBizTypes.PasteDispenserMode)data.PasteWhileClean_Int;

                //PasteWithBoard
                _fieldPasteWithBoard = data.PasteWithBoard;

                //DeferPasteDispense
                _fieldDeferPasteDispense = (ProxyBizTypes.PasteDispenserMode)data.DeferPasteDispense_Int;

                //DeferBoardCount
                _fieldDeferBoardCount = data.DeferBoardCount;



                // Resource objects go into the static non-server cache under the possibly remapped
                // OID. OnDeserialization repeats this registration after deserializing.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
                }

                // Set on every load. The notification and association constructors set the type
                // themselves because they do not go through LoadData.
                UpdateObjectType(ProxyTypes.ObjectType.ParameterSetPasteDispenser);

                // The hook runs after all fields are set but before IsLoaded turns true, so its
                // code sees the new values while the object still reports that it is not loaded.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
		}

        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id and passes it
        /// through LoadData. The resource-object rule therefore applies here too: a resource object
        /// that is already loaded keeps its values. Retries follow the same loop as the
        /// constructors.
        /// </summary>
        public override void Reload()
        {
            using(new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser.Reload()");
                }
                // A fresh counter for each Reload call.
                int nTryCntr = 0;

                lock(LockObject)
                {
                    while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                            {
                                // Validate connection is 'alive'.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                continue;
                            }

                            // The returned data replaces every field, and any negative OID in it
                            // is remapped by LoadData as usual.
                            Contracts.Data.Business.Objects.ParameterSetPasteDispenser objRetData = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                            LoadData(objRetData);                        
                            // Only a completed fetch and load mark the session alive.
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException exCE) 
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("ParameterSetPasteDispenser.Reload(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        } 

		/// <summary>
		/// The getter returns the cached field with no server call. The setter skips equal values.
		/// Otherwise, inside a session transaction, it sends the enum as its integer value, records
		/// the previous value for rollback, and only then updates the field.
		/// </summary>
		[DefaultValue(ProxyBizTypes.PasteDispensePosition.Auto)]
        [DocumentationAttribute("")]
        [ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public PasteDispensePosition PasteDispensePosition 
		{
            get {
                return _fieldPasteDispensePosition;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PasteDispensePosition PasteDispensePosition"))
                {
                    // Example: the field is Auto and Auto is assigned again. The setter returns
                    // here, so no transaction is opened, no server call is made and nothing is
                    // recorded for rollback.
                    if (_fieldPasteDispensePosition.Equals(value))
                    {
                        return;
                    }

                    // The transaction is committed after the loop even when the attempts ran out
                    // without a successful call. It is disposed without Commit only when an
                    // exception escapes the loop.
                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nTryCntr = 0;

                        lock(LockObject)
                        {
                            while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session is down, the value is neither sent nor
                                    // stored locally, and the loop goes back to the connection
                                    // check.
                                    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                    {
                                        // Validate connection is 'alive'.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                        continue;
                                    }

                                    // Cast to int because the service method takes the integer
                                    // form. LoadData casts the integer back to the enum the same
                                    // way.
                                    GetChannel().set_PasteDispensePosition_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);

                                    // Recorded only after the server call has returned, so a
                                    // failed call leaves neither a rollback entry nor a local
                                    // change. The stored old value is what IUndo.Undo later
                                    // restores.
                                    RollbackManager.Set(_fieldPasteDispensePosition, PropertyId.ParameterSetPasteDispenser_PasteDispensePosition, this);                                        
                                    // The local field changes last, after the server and the
                                    // rollback record agree on the change.
                                    _fieldPasteDispensePosition = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException exCE) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSE)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("ParameterSetPasteDispenser:ProxyBizTypes.PasteDispensePosition PasteDispensePosition: Got exception!", Logger.LogLevel.Error, exp);
                                    // Unexpected errors propagate, and the using block then
                                    // disposes the transaction without committing it.
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            } 
        }

		/// <summary>
		/// RangeValue declares 0 to 1000 as metadata. This setter does no check against that range
		/// and sends the int to the server as it is.
		/// </summary>
		[RangeValue(0,1000 )]
        [DefaultValue(0)]
        [DocumentationAttribute("")]
        [ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 DispenseRate 
		{
            get {
                return _fieldDispenseRate;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int DispenseRate"))
                {
                    // Int32.Equals compares values, so assigning the current rate, for example 250
                    // over 250, makes no server call.
                    if (_fieldDispenseRate.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nTryCntr = 0;

                        lock(LockObject)
                        {
                            while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                    {
                                        // Validate connection is 'alive'.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                        continue;
                                    }

                                    // Sent as a plain int, unlike the enum properties, which are
                                    // cast before sending.
                                    GetChannel().set_DispenseRate_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The rollback entry is taken after the server accepted the
                                    // new rate. Example: a change from 100 to 250 records 100.
                                    RollbackManager.Set(_fieldDispenseRate, PropertyId.ParameterSetPasteDispenser_DispenseRate, this);                                        
                                    _fieldDispenseRate = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException exCE) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSE)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("ParameterSetPasteDispenser:int DispenseRate: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                        // Committed whether the loop ended with a break or with the attempts used
                        // up.
                        ts.Commit();
                    }
                }
            } 
        }

		/// <summary>
		/// Same write path as PasteDispensePosition: equal values are skipped, the enum travels as
		/// an int, and the previous value goes to the rollback manager after the server call
		/// succeeds.
		/// </summary>
		[DefaultValue(ProxyBizTypes.PasteDispenserMode.Disabled)]
        [DocumentationAttribute("")]
        [ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public PasteDispenserMode PasteWhileClean 
		{
            get {
                return _fieldPasteWhileClean;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PasteDispenserMode PasteWhileClean"))
                {
                    // An unchanged mode returns before any transaction or lock is taken.
                    if (_fieldPasteWhileClean.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nTryCntr = 0;

                        lock(LockObject)
                        {
                            while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                    {
                                        // Validate connection is 'alive'.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                        continue;
                                    }

                                    // Integer form of the mode, decoded in LoadData with the
                                    // matching cast.
                                    GetChannel().set_PasteWhileClean_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);

                                    // The rollback entry is keyed by this property's PropertyId,
                                    // which Undo switches on to pick the field.
                                    RollbackManager.Set(_fieldPasteWhileClean, PropertyId.ParameterSetPasteDispenser_PasteWhileClean, this);                                        
                                    _fieldPasteWhileClean = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException exCE) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSE)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("ParameterSetPasteDispenser:ProxyBizTypes.PasteDispenserMode PasteWhileClean: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            } 
        }

		/// <summary>
		/// A Boolean flag with the same write path. The bool is passed to the service method
		/// directly, with no cast.
		/// </summary>
		[DefaultValue(false)]
        [DocumentationAttribute("")]
        [ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public bool PasteWithBoard 
		{
            get {
                return _fieldPasteWithBoard;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_bool PasteWithBoard"))
                {
                    // Assigning the same flag again makes no server call.
                    if (_fieldPasteWithBoard.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nTryCntr = 0;

                        lock(LockObject)
                        {
                            while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                    {
                                        // Validate connection is 'alive'.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                        continue;
                                    }

                                    GetChannel().set_PasteWithBoard_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The old flag is recorded only after the server accepted the
                                    // new one.
                                    RollbackManager.Set(_fieldPasteWithBoard, PropertyId.ParameterSetPasteDispenser_PasteWithBoard, this);                                        
                                    _fieldPasteWithBoard = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException exCE) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSE)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("ParameterSetPasteDispenser:bool PasteWithBoard: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            } 
        }

		/// <summary>
		/// Uses the same enum type as PasteWhileClean and the same write path: the int is sent
		/// first, then the rollback record is made, then the field is updated.
		/// </summary>
		[DefaultValue(ProxyBizTypes.PasteDispenserMode.Disabled)]
        [DocumentationAttribute("")]
        [ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public PasteDispenserMode DeferPasteDispense 
		{
            get {
                return _fieldDeferPasteDispense;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PasteDispenserMode DeferPasteDispense"))
                {
                    // An equal mode leaves the server, the rollback log and the field untouched.
                    if (_fieldDeferPasteDispense.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nTryCntr = 0;

                        lock(LockObject)
                        {
                            while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                    {
                                        // Validate connection is 'alive'.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                        continue;
                                    }

                                    GetChannel().set_DeferPasteDispense_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int) value);

                                    // The rollback entry is keyed by DeferPasteDispense's own
                                    // PropertyId, so undoing it does not affect PasteWhileClean
                                    // even though both fields share a type.
                                    RollbackManager.Set(_fieldDeferPasteDispense, PropertyId.ParameterSetPasteDispenser_DeferPasteDispense, this);                                        
                                    _fieldDeferPasteDispense = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException exCE) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSE)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("ParameterSetPasteDispenser:ProxyBizTypes.PasteDispenserMode DeferPasteDispense: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                        ts.Commit();
                    }
                }
            } 
        }

		/// <summary>
		/// RangeValue declares 0 to 100. The setter, like the one for DispenseRate, forwards any
		/// int as given.
		/// </summary>
		[RangeValue(0,100 )]
        [DefaultValue(0)]
        [DocumentationAttribute("")]
        [ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Int32 DeferBoardCount 
		{
            get {
                return _fieldDeferBoardCount;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_int DeferBoardCount"))
                {
                    // Example: with the count at 5, assigning 5 returns here, while assigning 6
                    // goes to the server.
                    if (_fieldDeferBoardCount.Equals(value))
                    {
                        return;
                    }

                    using (TransactionScope ts = new TransactionScope(SessionInstance))
                    {
                        int nTryCntr = 0;

                        lock(LockObject)
                        {
                            while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                                    {
                                        // Validate connection is 'alive'.
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                        continue;
                                    }

                                    GetChannel().set_DeferBoardCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                                    // The previous count is kept for rollback only after the
                                    // server accepted the new one.
                                    RollbackManager.Set(_fieldDeferBoardCount, PropertyId.ParameterSetPasteDispenser_DeferBoardCount, this);                                        
                                    _fieldDeferBoardCount = value;
                                    SessionInstance.IsServiceAlive = true;

                                    break;
                                }
                                catch (CommunicationException exCE) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exSE)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                                }
                                catch (Exception exp)
                                {
                                    Logger.DoLog("ParameterSetPasteDispenser:int DeferBoardCount: Got exception!", Logger.LogLevel.Error, exp);
                                    throw;
                                }
                            }
                        }
                        // Committed after the loop in every path that does not throw.
                        ts.Commit();
                    }
                }
            } 
        }

        
        
        
        
        
        /// <summary>
        /// Every server call in this class goes through this method. It asks SessionManager for the
        /// channel registered under the service name for this object's SessionInstance, so calls
        /// target the session the object was built with.
        /// </summary>
        private Contracts.Service.Business.Objects.IParameterSetPasteDispenser GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IParameterSetPasteDispenser>("IParameterSetPasteDispenser", SessionInstance);
        }
        /// <summary>
        /// Exposes the same channel through IProxy for callers that only hold the interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Override of the base hook that sends the association id stored in _aid, cast to int, to
        /// the server, using the same retry loop as the other calls. No local field is changed.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser.OnUpdatedAssociation()");
                }
                int nTryCntr = 0;

                lock(LockObject)
                {
                    while(nTryCntr < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is down, the association change is not sent until
                            // the connection check lets the loop proceed.
                            if (! SessionInstance.IsServiceAlive && ! SessionInstance.IsInitializing)
                            {
                                // Validate connection is 'alive'.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nTryCntr);
                                continue;
                            }

                            GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int) _aid); 
                            SessionInstance.IsServiceAlive = true;

                            break;
                        }
                        catch (CommunicationException exCE) 
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exCE, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exSE)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTryCntr, exSE, SessionInstance);
                        }
                        catch (Exception exp)
                        {
                            Logger.DoLog("ParameterSetPasteDispenser.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exp);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The switch lists no association ids, so every create notification is handed to the
        /// custom hook unchanged.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch( (ProxyTypes.AssociationId) notificationCreate.AID_Int)
            {
            }
            OnCustomProcessCreateNotification(notificationCreate);            
        }


        /// <summary>
        /// Whether a sub-object deletion was handled is decided entirely by the custom hook, and
        /// its result is returned as it is.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            bool bRet = false;

            bRet = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

            return bRet;

        }

        /// <summary>
        /// Applies the packets in order. A packet id for one of the six properties updates the
        /// matching field through SetVersionAndUpdate together with the packet's version, and any
        /// other id goes to the custom hook. No rollback entry is recorded here.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets) 
            {
                int nVersion = packet.Version;
                // The casts on NewValue are unboxing casts. A packet whose boxed value has another
                // type, such as a long for DispenseRate, throws InvalidCastException and stops the
                // remaining packets.
                switch((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.ParameterSetPasteDispenser_PasteDispensePosition:
                        SetVersionAndUpdate<PasteDispensePosition>(PropertyId.ParameterSetPasteDispenser_PasteDispensePosition, nVersion, ref _fieldPasteDispensePosition,(PasteDispensePosition)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteDispenser_DispenseRate:
                        SetVersionAndUpdate<Int32>(PropertyId.ParameterSetPasteDispenser_DispenseRate, nVersion, ref _fieldDispenseRate,(Int32)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteDispenser_PasteWhileClean:
                        SetVersionAndUpdate<PasteDispenserMode>(PropertyId.ParameterSetPasteDispenser_PasteWhileClean, nVersion, ref _fieldPasteWhileClean,(PasteDispenserMode)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteDispenser_PasteWithBoard:
                        SetVersionAndUpdate<Boolean>(PropertyId.ParameterSetPasteDispenser_PasteWithBoard, nVersion, ref _fieldPasteWithBoard,(Boolean)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteDispenser_DeferPasteDispense:
                        SetVersionAndUpdate<PasteDispenserMode>(PropertyId.ParameterSetPasteDispenser_DeferPasteDispense, nVersion, ref _fieldDeferPasteDispense,(PasteDispenserMode)packet.NewValue);
                        break;
                    case PropertyId.ParameterSetPasteDispenser_DeferBoardCount:
                        SetVersionAndUpdate<Int32>(PropertyId.ParameterSetPasteDispenser_DeferBoardCount, nVersion, ref _fieldDeferBoardCount,(Int32)packet.NewValue);
                        break;
                    default: 
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
    
    
        /// <summary>
        /// The int overloads widen to long and forward, so both overloads give the same result for
        /// any int OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long) nOid);
        }        
        /// <summary>
        /// Delegates to InternalFindObject and logs the outcome in finally. When the search throws,
        /// objRet is still null, so the finally block logs that nothing was found after the error
        /// entry.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetPasteDispenser[{1}]:FindObject({0})",nOid, OID_Long);
            }

            try
            {
                objRet = InternalFindObject(nOid);

                return objRet;
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.FindObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ParameterSetPasteDispenser[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPasteDispenser[{1}].FindObject({0}) did not find Object", nOid,OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Same pattern as FindObject, but inside a logging scope and delegating to the deep
        /// search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject objRet = null;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser[{1}]:FindObjectDeep({0})",nOid, OID_Long);
                }

                try
                {
                    objRet = InternalFindObjectDeep(nOid);

                    return objRet;
                }
                catch (Exception exp) 
                {
                    Logger.DoLog("ParameterSetPasteDispenser.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    if (objRet != null)
                    {
                        Logger.DoLog("ParameterSetPasteDispenser[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name,OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ParameterSetPasteDispenser[{1}].FindObjectDeep({0}) did not find Object", nOid,OID_Long);
                    }
                }
            }
        }

        /// <summary>
        /// A null dictionary is rejected before anything is logged. The finally block reads
        /// dictServerObjects.Count, which cannot fail there because null was excluded above.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if(null == dictServerObjects)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
                }

                try
                {
                    // The internal version raises the hierarchy level before passing it on.
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
                }
                catch (Exception exp) 
                {
                    Logger.DoLog("ParameterSetPasteDispenser.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    // The count includes entries the caller had already put into the dictionary,
                    // not only those added by this call.
                    Logger.DoLog("ParameterSetPasteDispenser[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long,dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Rejects null, then collects this object followed by whatever the hook adds.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if(null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Same logging pattern as FindObject, delegating to InternalFindServerObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject objRet = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ParameterSetPasteDispenser[{1}]:FindServerObject({0})",nServerObjectId, OID_Long);
            }

            try
            {
                objRet = InternalFindServerObject(nServerObjectId);

                return objRet;
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.FindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ParameterSetPasteDispenser[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name,OID_Long);
                }
                else
                {
                    Logger.DoLog("ParameterSetPasteDispenser[{1}].FindServerObject({0}) did not find Object", nServerObjectId,OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {       
            return IsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// The finally block logs bRet, which is still false when the search threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bRet = false;

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ParameterSetPasteDispenser[{1}]:IsReferencedInHierarchy({0})",nOid, OID_Long);
                }

                try
                {
                    bRet = InternalIsReferencedInHierarchy(nOid);

                    return bRet;
                }
                catch (Exception exp) 
                {
                    Logger.DoLog("ParameterSetPasteDispenser.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ParameterSetPasteDispenser[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid,bRet,OID_Long);
                }
            }
        }


        /// <summary>
        /// Restores one property locally from the first entry of the undo operation, and entries
        /// after index 0 are not read. No server call is made here. Each case logs the current and
        /// recorded values, then swaps the recorded value into the field. The unboxing cast needs
        /// the recorded object to have exactly the field's type. Ids not listed go to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty up = operation[0];
            PropertyId propertyId = up.Id;
            object objVal = up.Value;
            switch(propertyId)
            {
                case PropertyId.ParameterSetPasteDispenser_PasteDispensePosition:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteDispensePosition.ToString() + "] Orig Value = [" + (objVal!=null ? objVal.ToString():null) + "].","Undo");
                    object objPasteDispensePosition = _fieldPasteDispensePosition;
                    _fieldPasteDispensePosition = (PasteDispensePosition)objVal;
                    objVal = objPasteDispensePosition;
                    break;
                // Example: DispenseRate went from 100 to 250, so the entry holds 100. Undo sets
                // the field back to 100, and objVal then holds 250.
                case PropertyId.ParameterSetPasteDispenser_DispenseRate:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDispenseRate.ToString() + "] Orig Value = [" + (objVal!=null ? objVal.ToString():null) + "].","Undo");
                    object objDispenseRate = _fieldDispenseRate;
                    _fieldDispenseRate = (Int32)objVal;
                    objVal = objDispenseRate;
                    break;
                case PropertyId.ParameterSetPasteDispenser_PasteWhileClean:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteWhileClean.ToString() + "] Orig Value = [" + (objVal!=null ? objVal.ToString():null) + "].","Undo");
                    object objPasteWhileClean = _fieldPasteWhileClean;
                    _fieldPasteWhileClean = (PasteDispenserMode)objVal;
                    objVal = objPasteWhileClean;
                    break;
                case PropertyId.ParameterSetPasteDispenser_PasteWithBoard:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteWithBoard.ToString() + "] Orig Value = [" + (objVal!=null ? objVal.ToString():null) + "].","Undo");
                    object objPasteWithBoard = _fieldPasteWithBoard;
                    _fieldPasteWithBoard = (Boolean)objVal;
                    objVal = objPasteWithBoard;
                    break;
                case PropertyId.ParameterSetPasteDispenser_DeferPasteDispense:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDeferPasteDispense.ToString() + "] Orig Value = [" + (objVal!=null ? objVal.ToString():null) + "].","Undo");
                    object objDeferPasteDispense = _fieldDeferPasteDispense;
                    _fieldDeferPasteDispense = (PasteDispenserMode)objVal;
                    objVal = objDeferPasteDispense;
                    break;
                case PropertyId.ParameterSetPasteDispenser_DeferBoardCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDeferBoardCount.ToString() + "] Orig Value = [" + (objVal!=null ? objVal.ToString():null) + "].","Undo");
                    object objDeferBoardCount = _fieldDeferBoardCount;
                    _fieldDeferBoardCount = (Int32)objVal;
                    objVal = objDeferBoardCount;
                    break;
                default:
                    // Property ids that do not belong to the six fields are handled by the custom
                    // hook.
                    objVal = OnCustomUndo(propertyId, objVal);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long) nOid);
        }        
        /// <summary>
        /// Matches this object by its own OID first, which may be the remapped value set by
        /// LoadData. Otherwise the hook continues the search.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long) nOid);
        }
        /// <summary>
        /// Same self check as InternalFindObject before the deep search hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }


        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long) nServerObjectId);
        }
        /// <summary>
        /// Unlike the other lookups, there is no self comparison here; the search goes straight to
        /// the hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }


        /// <summary>
        /// Raises the level by one before calling the hook. The int is passed by value, so a caller
        /// passing 2 still holds 2 afterwards while the hook receives 3.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {

                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }

        /// <summary>
        /// Adds this object before the hook runs, so it comes ahead of anything the hook appends.
        /// The list is not checked for duplicates, so calling twice adds this object twice.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {       
            return InternalIsReferencedInHierarchy((long) nOid);
        }
        /// <summary>
        /// True when nOid is this object's own OID; otherwise the hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exp) 
            {
                Logger.DoLog("ParameterSetPasteDispenser.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exp);
                throw;
            }
        }
    }
}
