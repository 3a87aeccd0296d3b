/*
 * Client-side proxy for an inductor entity that owns one composite sub-object, its induction
 * value, and keeps that local copy in step with a remote service. Data arrives from service calls
 * (Create in the public constructors, Reload_Long in Reload) or from contract data and create,
 * update and delete notifications handed in by a parent, and these paths end in LoadData or the
 * Process*Notification methods, which refresh or replace the _fieldInduction reference. The lookup
 * and traversal methods walk this object first, then the induction sub-object and its subtree,
 * then an overridable hook. Every service call follows one pattern: under LockObject, loop until
 * the session's MaxNumberOfRetryAttempts is reached, check liveness first, and mark the service
 * alive after a successful call.
 */
using System;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable and also implements IDeserializationCallback, so after the runtime
    /// rebuilds the object graph the callback below re-attaches the session, re-registers the
    /// object in the cache and restores parent links, none of which the serialized fields alone can
    /// restore.
    /// </summary>
    [Serializable]
    public sealed class ElectricalEntityInductor : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Holds the single composite sub-object exposed by Induction; it is null until loaded, set
        /// to null when the incoming data has no induction or a delete notification names its OID,
        /// and replaced or refreshed by LoadData, ProcessCreateNotification and
        /// ProcessUpdateNotification.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances _fieldInduction;

        /// <summary>
        /// Runs once the whole graph has been deserialized, so the steps below can rely on this
        /// object's own fields being populated.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized instance has no live session of its own; it is bound to the session
            // the architecture exposes for deserialization before anything touches _session or the
            // cache.
            this.SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // The null check guards against that session not being available; only resource
            // objects are entered into the static non-server cache, keyed by their long OID,
            // matching what LoadData does for resource objects.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            // Parent links are restored last, after the session binding and cache entry are in
            // place.
            this.SetParentsAfterDeserialization();
        }
        #region  Constructors/Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref = "ElectricalEntityInductor" /> class.
        /// This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityInductor(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityInductor(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ElectricalEntityInductor()
        {
            // The start message is written only when debug logging is on, while the failure
            // message in the catch below is always written.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor()");
            }

            // Counts attempts against SessionInstance.MaxNumberOfRetryAttempts; it is passed by
            // reference to the ReliableChannelHelper methods so they can change the count that
            // bounds the loop.
            var nRetry = 0;

            // Holds the object's lock for the whole retry sequence; LoadData takes the same lock
            // again on the same thread, which C# monitor locks allow without blocking.
            lock (this.LockObject)
            {
            	// If the loop runs out of attempts without reaching the break, the constructor
            	// returns without throwing and without having applied any service data.
            	while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The liveness probe is skipped while the session is initializing;
                        // otherwise a dead service is checked first and continue returns to the
                        // loop condition without calling Create.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        // Create asks the service for a new object and LoadData applies the
                        // returned contract data, which sets the OID and the induction sub-object.
                        LoadData(this.GetChannel().Create());
                        // Reaching this line means the call succeeded, so the session is marked
                        // alive again for later calls.
                        SessionInstance.IsServiceAlive = true;
                    
                        // Leaves the retry loop after the first successful load.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication failures do not escape; the helper receives the retry
                        // counter and the session and the loop tries again while attempts remain.
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        // Socket failures are handled the same way as communication failures.
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Any other exception is logged at error level and rethrown, so it ends
                        // the retries and the construction.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "ElectricalEntityInductor" /> class.
        /// </summary>
        /// <param name="session">The session.</param>
        public ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same logging and retry pattern as the parameterless constructor; the difference is
            // that the session comes from the argument through the base constructor instead of the
            // default session instance.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor(ProxyArch.Session session)");
            }

            // Attempt counter for the retry loop; passed by reference to the helper methods, which
            // may change it.
            var nRetry = 0;

            // The lock spans all retries; the nested lock inside LoadData is taken by the same
            // thread and does not block.
            lock (this.LockObject)
            {
            	while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // Skips the liveness probe during session initialization; after a probe,
                        // continue re-tests the loop condition without creating anything.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        // Creates the object on the service and loads the returned data into this
                        // proxy.
                        LoadData(this.GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication errors are passed to the helper with the counter, and the
                        // loop retries while attempts remain.
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Other exceptions are logged and rethrown, ending construction.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref = "ElectricalEntityInductor" /> class.
        /// </summary>			
        internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Used when the parent already holds the contract data, so no service call is made;
            // the parent is set before the data is loaded.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Registers this object with the parent's sub-object cache as the last step, after
            // LoadData has set the OID.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "ElectricalEntityInductor" /> class.
        /// </summary>			
        internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Same as the previous constructor, but also records which association of the parent
            // this object fills.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is stored after LoadData; OnUpdatedAssociation later sends it to
            // the service as an int.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "ElectricalEntityInductor" /> class.
        /// </summary>			
        internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            // Builds the object from a create notification, which is also handed to the base
            // constructor; no contract data is loaded here.
            this.SetParent(parent, false, true);
            // Without LoadData the object type would not be set, so it is set explicitly here.
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityInductor);
            
            // A create notification may carry an initial update; its packets are applied through
            // the same path as later update notifications.
            if (notificationCreate.NotificationUpdate != null) 
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // Marked loaded even though no full data was fetched, because the notification is the
            // complete source of state for this path.
            this.IsLoaded = true;			   
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref = "ElectricalEntityInductor" /> class.
        /// </summary>			
        internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            // Builds an empty placeholder attached to a parent under a given association id, with
            // no data and no service call.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityInductor);
            this._aid = aid;
            // Marked loaded straight away, so a later LoadData on a resource object of this kind
            // returns early without applying data.
            this.IsLoaded = true;			   
            this.AddToServerObjectSubObjectCache(parent);
        }
	
        /// <summary>
        /// Entry point used with a base-typed contract object; the as cast keeps only inductor
        /// data, and data of any other type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var baseData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor;
            if (baseData != null)
            {
                this.LoadData(baseData);
            }
        }
   
        /// <summary>
        /// Applies contract data under the object lock; it is called from the constructors, Reload
        /// and LoadDataFromBase, so everything they fetch ends up here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor data)
        {
            lock(this.LockObject)
            {
                // This message is written on every load, not only when debug logging is enabled;
                // data must not be null, since its OID is read here.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ElectricalEntityInductor with OID: {0}", data.OID_Long);
            
                // A resource object that is already loaded is never overwritten, so repeated loads
                // and reloads leave it unchanged.
                if(IsLoaded && IsResourceObject)
                {
                    return;
                }
                
                // IsLoaded stays false for the whole load; if any step below throws, it remains
                // false after the lock is released.
                IsLoaded = false;
                
                // Convert local oids to server oid where possible
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs are local ones; when the session has a server OID for them,
                    // the incoming data object itself is rewritten. For example, if MapOids maps
                    // -5 to 1234, data.OID_Long becomes 1234 before SetOid.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before caching, so both see the final
                // OID.
                this.SetOid(data.OID_Long);
                
                base.LoadData(data);

                // Registers this object in the session cache under its OID as a newly created
                // non-server object.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Composite relation association or reference ( and not required to be sent by client while creating)
                if (data.Induction != null)
                {
                    // The existing sub-object is reused only when both its OID and object type
                    // match the incoming induction. For example, a field with OID 77 receiving
                    // induction data with OID 77 and the same type is refreshed in place, while
                    // OID 78 leads to the else branch.
                    if (_fieldInduction != null &&
                        _fieldInduction.OID_Long == data.Induction.OID_Long &&
                        (int) _fieldInduction.ObjectType == data.Induction.ObjectType_Int)
                    {
                        // Refreshing in place keeps the same instance, so references already
                        // handed out stay valid.
                        _fieldInduction.LoadData(data.Induction);
                    }
                    else
                    {
                        // Otherwise the instance is obtained from the session helper, which gets
                        // or creates it for this parent under the
                        // ElectricalEntityInductor_m_spInduction association.
                        _fieldInduction = SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.Induction, this, SiplacePro.Proxy.Types.AssociationId.ElectricalEntityInductor_m_spInduction, false);
                    }
                }
                else
                {
                    // Missing induction data clears the field, so after this call Induction
                    // returns null.
                    _fieldInduction = null;
                }
            
                if (this.IsResourceObject)
                {
                    // Resource objects are also entered into the static non-server cache, matching
                    // what OnDeserialization does for them.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                // The object type is set after the sub-object has been handled, and the completion
                // hook runs before IsLoaded is set back to true.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityInductor);
                
                OnLoadDataComplete(data);
                
                // Set only after every step above has succeeded.
                IsLoaded = true;
            }
        }

        #endregion /// #region Constructors/Destructors

        #region  Accessors

        /// <summary>
        /// Reloads this instance.
        /// </summary>
        public override void Reload()
        {
            // Fetches fresh data from the service and applies it with LoadData, using the same
            // liveness check and retry loop as the public constructors.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor.Reload()");
            }

            // Attempt counter, shared by reference with the helper methods that handle liveness
            // and errors.
            var nRetry = 0;

            lock (LockObject)
            {
               while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is initializing the probe is skipped; after a probe,
                        // continue re-tests the loop condition without reloading.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                          SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                          continue;                            
                        }
                        // The service identifies the object by its own OID, its parent OID and the
                        // server object id.
                        var data = this.GetChannel().Reload_Long(this.OID_Long, ParentId_Long, ServerObjectId);
                        // For a resource object that is already loaded, LoadData returns early, so
                        // the fetched data is not applied.
                        this.LoadData(data);

                        SessionInstance.IsServiceAlive = true;

                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication errors lead to another attempt while the counter allows.
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Other exceptions are logged and rethrown without retrying.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        
        /// <summary>
        ///  Gets the Induction.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1e-07, 0.001)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Induction")]
        [TypeConverter(typeof (System.ComponentModel.ExpandableObjectConverter))]
		[SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ScaledValueWithTolerances Induction
        {
            // Read-only: the value only changes through loading and notifications, and the getter
            // returns the field as it stands, including null. The RangeValue attribute declares a
            // range of 1e-07 to 0.001 but the getter does not check it.
            get
            {
                return _fieldInduction;
            }
        }
        /// <summary>
        /// Called when [updated association].
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that this object's association changed, using the shared retry and
            // liveness pattern.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor.OnUpdatedAssociation()");
            }
            
            // Attempt counter for the retry loop, passed by reference to the helpers.
            var nRetry = 0;
			
			lock (LockObject)
            {
               while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    { 
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                                
                        // Sends ServerObjectId both as the first and the third argument, with the
                        // parent OID in between, and the stored association id converted to int.
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId,(int) _aid);
                        SessionInstance.IsServiceAlive = true;
                        
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication errors are retried while attempts remain.
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        // Other exceptions are logged and rethrown.
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion /// #region Accessors

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns> A <see cref="SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityInductor"/>.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityInductor GetChannel()
        {
			 // The channel is looked up per call from the session manager by interface name and
			 // session, so each service call uses the channel that belongs to this object's
			 // session.
			 return SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IElectricalEntityInductor>("IElectricalEntityInductor", this.SessionInstance);
        }
        
		#region IProxy Members

        /// <summary>
        /// Gets the GetProxy.
        /// </summary>
        /// <returns> A <see cref="Object"/>.</returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Returns the service channel as the proxy object; a fresh lookup is made on every
            // call.
            return GetChannel();
        }

		#endregion
        /// <summary>
        /// Processes the create notification.
        /// </summary>
        /// <param name="notificationCreate">The notification create.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the association id of the created sub-object; 840 is the only case
            // handled here and all others go to the custom hook.
            switch (notificationCreate.AID_Int)
            {
                case 840: // m_spInduction, ScaledValueWithTolerances
                    // An existing induction with a non-zero OID is kept; a new instance is created
                    // only when the field is null or still has OID 0.
                    if (_fieldInduction == null || _fieldInduction.OID_Long == 0)
                    {
					    _fieldInduction = SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(this.SessionInstance, notificationCreate, this);
                    }                    
                    break;
                default:
                    // Associations this class does not handle are passed on to the overridable
                    // hook.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Processes the delete notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The n delete sub object oid.</param>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Induction NonserverObject
            if (_fieldInduction != null && _fieldInduction.OID_Long == nDeleteSubObjectOid)
            {
                // The deleted OID matched the induction, so it is removed from the named server
                // parent when one exists.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldInduction);
                }
                // The field is cleared whether or not there was a server parent to remove it from.
                _fieldInduction = null;
                // Returns true to report that the delete was handled here; otherwise the hook
                // decides the result.
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes the update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification update.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Applies each packet of the update in order; the id 2559 is routed to the Induction
            // property and all other ids go to the custom hook.
            foreach (var updatePacket in notificationUpdate.Packets)
            {
                // The packet's version is passed on with the new value to the update helper.
                int nNewVersion = updatePacket.Version;
                switch (updatePacket.PropertyId_Int)
                {
                    case 2559:
                        // The field is passed by reference so the helper can replace it; the cast
                        // lets a null value through but throws InvalidCastException if NewValue is
                        // of another type.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityInductor_Induction, nNewVersion, ref _fieldInduction, (ScaledValueWithTolerances)updatePacket.NewValue);
                        break;
                    default:
                        // Unknown property ids are left to the overridable hook.
                        OnCustomProcessUpdateNotification(updatePacket);
                        break;
                }
            }	
        }

        #region  Serverobject/ Subobject handling

        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns> A <see cref="Interfaces.IObject"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // An int always widens to long without loss, so this gives the same result as the long
            // overload.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns> A <see cref="Interfaces.IObject"/>.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Public wrapper around InternalFindObject that adds logging; an exception is logged
            // and rethrown.
            Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs the outcome even when an exception was thrown, in which
                // case it reports that nothing was found; these messages are not gated by the
                // debug setting.
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Finds the object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns> A <see cref="Interfaces.IObject"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Forwards to the long overload; the int-to-long conversion is exact.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Finds the object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns> A <see cref="Interfaces.IObject"/>.</returns>
         public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            // Logging wrapper around InternalFindObjectDeep with the same rethrow and outcome
            // logging as FindObject.
            Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{1}].FindObjectDeep({0}) did not find Object", nOid,  this.OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// Gets the child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The dictionary server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before anything else, since the finally block below
            // reads its Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
                // The dictionary is filled by the internal traversal; this wrapper only adds
                // argument checking and logging.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the number of entries after the call, which counts everything in the
                // dictionary, including entries the caller had added before.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected; the internal traversal adds this object and its sub-objects
            // to the list.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns> A <see cref="Interfaces.IObject"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Forwards to the long overload; the widening cast does not change the value.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns> A <see cref="Interfaces.IObject"/>.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            // Logging wrapper around InternalFindServerObject with the same rethrow and outcome
            // logging as FindObject.
            Architecture.Interfaces.IObject foundObject = null;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Determines whether [is referenced in hierarchy] [the specified n oid].
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>
        /// <c>true</c> if [is referenced in hierarchy] [the specified n oid]; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Forwards to the long overload; the widening cast does not change the value.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Determines whether [is referenced in hierarchy] [the specified n oid].
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>
        /// <c>true</c> if [is referenced in hierarchy] [the specified n oid]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false, so if the internal check throws, the finally block logs false
            // before the exception is rethrown.
            bool blReferenced = false;

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ElectricalEntityInductor[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                blReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw; 
            }
            finally
            {
                // The result is logged every time, not only with debug logging enabled.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blReferenced, this.OID_Long);
            }

            return blReferenced;
        }

        #endregion /// #region Serverobject/ Subobject handling

        #region IUndo Members

        void  Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation) 
        {
            // Only the first property of the undo operation is used; the operation must contain at
            // least one entry.
            var property = operation[0];
            var propertyId = property.Id;
            var value = property.Value;
            
            // The value to restore comes from the overridable hook, which receives the property id
            // and the stored value.
            value = OnCustomUndo(propertyId, value);
            
            // The value returned by the hook is written back into the operation's property.
            property.Value = value;            
        }

        #endregion

        #region InternalIObject Members

        /// <summary>
        /// Internals the find object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>An object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Internals the find object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>An object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            Architecture.Interfaces.IObject foundObject;
            try
            {
        		// Search order is this object, then the induction object, then the induction's
        		// subtree, then the overridable hook; the first match wins.
        		if (this.OID_Long == nOid)
                {
                    foundObject = this;
                    return foundObject;
                }
                Architecture.Interfaces.IObject internalFoundObject = null;
                if (_fieldInduction != null)
                {
                    // The direct OID comparison on the induction avoids a recursive call when the
                    // induction itself is the target.
                    if(_fieldInduction.OID_Long == nOid)
					{
						foundObject = _fieldInduction;
						return foundObject;
					}
                    // Searches inside the induction sub-object before falling back to the hook.
                    internalFoundObject = _fieldInduction.InternalFindObject(nOid);
                    if(internalFoundObject != null)
                    {
						foundObject = internalFoundObject;
                        return foundObject;
                    }
                }
				// Reached when neither this object nor the induction subtree matched; the hook's
				// result, possibly null, is returned.
				internalFoundObject =  OnInternalFindObject(nOid);
				foundObject = internalFoundObject;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }

            return foundObject;
        }

        /// <summary>
        /// Internals the find object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>An object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Internals the find object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>An object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Architecture.Interfaces.IObject foundObject = null;
                // Same order as InternalFindObject, but it recurses with the deep variant into the
                // induction sub-object.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldInduction != null)
                {     
                    if(_fieldInduction.OID_Long == nOid)
                    {
                        return _fieldInduction;
                    }
                    // Descends into the induction's own deep search before trying the hook.
                    foundObject = _fieldInduction.InternalFindObjectDeep(nOid);
                    if(foundObject != null)
                    {
						return foundObject;
					}
                }
                // Fallback when nothing matched; the hook's result, possibly null, is returned.
                foundObject =  OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internals the find server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>An object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Internals the find server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>An object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject foundObject = null;
                // This object's own id is never compared here; only the induction subtree and the
                // hook are searched for a server object.
                if (_fieldInduction != null)
                {     
                    foundObject = _fieldInduction.InternalFindServerObject(nServerObjectId);
                    if(foundObject != null)
                    {
						return foundObject;
					}
                }
                // Returns the hook's result when the induction did not yield one.
                foundObject =  OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internals the get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> [b only include loaded].</param>
        /// <param name="nHierarchyLevel">The n hierarchy level.</param>
        /// <param name="dictServerObjects">The dictionary server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            { 
                // The level is raised before descending, so children see the caller's level plus
                // one; for example, a call with level 2 passes 3 to the induction and to the hook.
                nHierarchyLevel++;
                // Resource objects are skipped and are not traversed from here.
                if (_fieldInduction != null && !_fieldInduction.IsResourceObject)
                {
                    _fieldInduction.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
      
                // The hook receives the same raised level as the induction sub-object.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Internals the get child sub objects.
        /// </summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            { 
                // This object is always added first, ahead of anything it contains.
                childObjects.Add(this);
                if (_fieldInduction != null && !_fieldInduction.IsResourceObject)
                {
                    // The induction is traversed only when it is neither a resource object nor a
                    // named object; otherwise it and its subtree are left out.
                    if (!_fieldInduction.IsNamedObject)
                    {
                        _fieldInduction.InternalGetChildSubObjects(childObjects);
                    }
                }

                // The hook runs after the built-in traversal, so its additions come later in the
                // list.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Internals the is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns><c>true</c> if Oid is refernced in internal hierarchy,otherwise <c>false</c>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Forwards to the long overload; the widening cast is exact.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Internals the is referenced in hierarchy.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns><c>true</c> if Oid is refernced in internal hierarchy,otherwise <c>false</c>.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // True when the OID is this object, the induction object, or anything the
                // induction reports in its own hierarchy; otherwise the hook decides.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldInduction != null)
                {
                    if(_fieldInduction.OID_Long == nOid)
                    {
                        return true;
                    }
                    // Recurses into the induction's hierarchy before asking the hook.
                    if (_fieldInduction.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Only reached when no built-in check matched; the hook's answer is returned as
                // is.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ElectricalEntityInductor.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion  #region InternalIObject Members
    }
}
