using System;
using System.Collections;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

using Contracts_Data           = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Contracts_Service        = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Contracts_Notifications  = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ProxyArch_Types          = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArch_Objects        = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArch_Rollback       = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArch_BaseClasses    = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArch_Interfaces     = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArch_Attributes     = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyTypes               = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// BoardWidthRestriction object
    /// </summary>
    [Serializable]
    public sealed class BoardWidthRestriction : ProxyArch_BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch_Interfaces.IProxy, ProxyArch_Interfaces.IUndo
    {
        #region fields

        /// <summary>
        /// These initial values match the DefaultValue attributes on MinimumWidth (50) and
        /// MaximumWidth (216), and stay in place until LoadData or a notification overwrites them.
        /// </summary>
        private double _fieldMinimumWidth = 50.0;
        private double _fieldMaximumWidth = 216.0;

        #endregion

        #region Void Callbacks

        /// <summary>
        /// This method is a callback that is invoked when deserialization of the object has been completed.
        /// The callback routine resets the session instance and adds the static object to the object cache.
        /// </summary>
        /// <param name="sender">The object that initiated the callback.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be re-attached before the cache registration below, because
            // _session is what that block checks and uses.
            SetSessionInstance(ProxyArch_Objects.Session.InitializingSessionForDeserialization);
            
            // restore static objects
            if (_session != null && IsResourceObject)
            {
                // Resource objects are shared through the static cache, so a restored copy has to
                // be registered again under its OID or lookups will not find it.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            
            // we are restored or copied, therefore check to see if we need to Set Parents
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors and Initializers

        /// <summary>
        /// Default constuctor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardWidthRestriction(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public BoardWidthRestriction()
        {
            using(new Log4NetRuntimeContextScope("BoardWidthRestriction()"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction()");

                // Each retry loop below runs until the helper calls, which take numOfAttemp by
                // reference, push it up to MaxNumberOfRetryAttempts. If the attempts run out
                // without an exception escaping, no data is loaded and the fields keep their
                // initial values.
                int numOfAttemp = 0;
                
                lock(LockObject)
                {
                    while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The liveness check is skipped while the session is initializing, so
                            // calls made during start-up go straight to the channel.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                // continue goes back to the loop condition. This relies on
                                // ForceCheckAlive advancing numOfAttemp or reviving the service;
                                // otherwise the loop would not end.
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            // The service is marked alive only after the call succeeded, so a
                            // recovered connection clears the flag that set by the error handlers.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ce)
                        {
                            // Communication and socket failures are counted as attempts and
                            // retried. Every other exception is logged and rethrown at once.
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("BoardWidthRestriction(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// BoardWidthRestriction Constructor.
        /// </summary>
        /// <param name="session">
        /// The session object will be passed as parameter when the user creates the object and has more than on adapters.
        /// </param>
        public BoardWidthRestriction(ProxyArch_Objects.Session session) : base(session)
        {
            using(new Log4NetRuntimeContextScope("BoardWidthRestriction(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction()");

                int numOfAttemp = 0;
                
                lock(LockObject)
                {
                    while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                continue;
                            }

                            LoadData(GetChannel().Create());

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("BoardWidthRestriction(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Client-side constructor for creation
        /// </summary>
        /// <param name="data">The boardwidthrestriction to deep copy (locally)</param>
        /// <param name="parent">This objects parent</param>
        /// <param name="session">The session object will be passed as parameter when the user creates the object and has more than on adapters.</param>
        internal BoardWidthRestriction(Contracts_Data.Business.Objects.BoardWidthRestriction data, ProxyArch_Interfaces.IObject parent, ProxyArch_Objects.Session session) : base(session)
        {
			// The parent must be set before LoadData, because the OID and cache registration done
			// there take place in the context of this parent.
			SetParent(parent, true, true);
			LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Client-side constructor for creating.
		/// Used internally to create composite objects.
        /// </summary>
        /// <param name="data">The boardwidthrestriction data to use to create the object.</param>
        /// <param name="parent">the parent object</param>
		/// <param name="aid">the association id</param>
        /// <param name="session">The session object will be passed as parameter when the user creates the object and has more than on adapters.</param>
		internal BoardWidthRestriction(Contracts_Data.Business.Objects.BoardWidthRestriction data, ProxyArch_Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch_Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
			// The association id is assigned after LoadData, so a value set by base loading does
			// not override the caller's aid.
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Provides a "shell" object that will be fully populated once owning object retrieves its data
        /// </summary>
        /// <param name="parent">parent of this object</param>
        /// <param name="notificationCreate">forms a basis for this shell object</param>
        /// <param name="session">The session object will be passed as parameter when the user creates the object and has more than on adapters.</param>
        internal BoardWidthRestriction(ProxyArch_Interfaces.IObject parent, 
                                       Contracts_Notifications.NotificationCreateSubObject notificationCreate,
                                       ProxyArch_Objects.Session session ): base(session, notificationCreate)
        {
            // This builds a shell object from a create notification. Any property values it
            // carries are applied through the normal update path, so version checks also apply to
            // them.
            SetParent(parent, false, true);

		    UpdateObjectType(ProxyTypes.ObjectType.BoardWidthRestriction);

            // populate creation data (set all initial properties)
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // The object is marked loaded so the owner does not try to fetch it again from the
            // server.
            IsLoaded = true; // don't try and reload
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// This creates an empty shell for the given association, with no server data. The fields
        /// keep their initial values until a notification or a reload fills them.
        /// </summary>
        internal BoardWidthRestriction(ProxyArch_Interfaces.IObject parent, 
									   ProxyTypes.AssociationId aid, 
									   ProxyArch_Objects.Session session): base(session)
        {
            SetParent(parent, false, true);

			UpdateObjectType(ProxyTypes.ObjectType.BoardWidthRestriction);

			_aid = aid;

            IsLoaded = true; // don't try and reload
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region LoadData

        /// <summary>
        /// Loads the BoardWidthRestriction object from a BoardWidthRestriction data object
        /// </summary>
        /// <param name="data">The BoardWidthRestriction data to load from</param>
        internal override void LoadDataFromBase(Contracts_Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Upcast down to our LoadData()
            Contracts_Data.Business.Objects.BoardWidthRestriction concreteData = data as Contracts_Data.Business.Objects.BoardWidthRestriction;
            
            // Data of any other contract type is silently ignored rather than treated as an error.
            if(concreteData != null)
                LoadData(concreteData);
        }   

        /// <summary>
        /// Loads the BoardWidthRestriction object from a BoardWidthRestriction data object
        /// </summary>
        /// <param name="data">The BoardWidthRestriction data to load from</param>
        internal void LoadData(Contracts_Data.Business.Objects.BoardWidthRestriction data)
        {
            lock(LockObject)
            {

                // Only resource (static) objects that are already loaded are skipped. Normal
                // objects are always overwritten with the incoming data.
                if (IsLoaded && IsResourceObject)//only reload data to normal objects
                    return;

                Logger.DoLog("Loading BoardWidthRestriction with OID: {0}", data.OID_Long); 
     
                // IsLoaded stays false while loading and is set to true only at the end. If any
                // step throws, the object stays marked as not loaded.
                IsLoaded = false;
                // correct oid if needed (for example object has been deserialized from file and oid has changed)
                if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = (long)SessionInstance.MapOids[data.OID_Long];

                // The OID must be final before the cache additions below, because both caches are
                // keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Add new object to the local object cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // These fields are written directly, so no server call is made and no rollback
                // entry is recorded. Loading is therefore not undoable.
                _fieldMinimumWidth = data.MinimumWidth;
                _fieldMaximumWidth = data.MaximumWidth;

                // Add static objects to the local object cache
                if(IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                UpdateObjectType(ProxyTypes.ObjectType.BoardWidthRestriction);

			    OnLoadDataComplete(data);

                IsLoaded = true;    
            }       
        }


   
        /// <summary>
        /// Reload the object from the server and refresh the current content of the member variables.
        /// </summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction.Reload()");

                int numOfAttemp = 0;

                lock (LockObject)
                {

                    while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                continue;
                            }

                            // Reload always overwrites resource objects too? No: LoadData returns
                            // early for loaded resource objects, so for them this call fetches
                            // data but leaves the fields unchanged.
                            Contracts_Data.Business.Objects.BoardWidthRestriction data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("BoardWidthRestriction.Reload(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }

                    }
                }
            }
        }


        #endregion

        #region Properties

        /// <summary>
        /// The 0–5000 range is declared as metadata only; the setter below does not check it, and
        /// it does not compare the minimum against the maximum.
        /// </summary>
        [ProxyArch_Attributes.RangeValue(0, 5000)]
		[System.ComponentModel.
        DefaultValue(50)]
		[ProxyArch_Attributes.Documentation("Minimum width in millimeters a board must have.")]
		[ProxyArch_Attributes.Model(true)]
		[ProxyArch_Attributes.PropertyStereoType(ProxyArch_Types.PropertyType.Primitive)]
		public double MinimumWidth
        {
            get { return ( _fieldMinimumWidth ); }
            set
            {
                using(new Log4NetRuntimeContextScope("set_double MinimumWidth"))
                {
                    // This skips the server round trip and the rollback entry when nothing
                    // changes. double.Equals treats NaN as equal to NaN, so setting NaN twice is a
                    // no-op.
                    if(_fieldMinimumWidth.Equals(value ) )
                        return;
                    // The server update and the rollback record belong to one transaction. If an
                    // exception escapes the loop, the scope is disposed without Commit.
                    using(ProxyArch_Objects.TransactionScope trans = new ProxyArch_Objects.TransactionScope(SessionInstance))
                    {
                        int numOfAttemp = 0;

                        lock(LockObject)
                        {
                            while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                        continue;
                                    }
                     
                                    // The server is updated first. If the call throws, the local
                                    // field and the rollback log stay unchanged, so the client
                                    // never shows a value the server rejected.
                                    GetChannel().set_MinimumWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    // The old value is recorded before it is overwritten, so an
                                    // undo restores the value from before this set.
                                    RollbackManager.Set(_fieldMinimumWidth, ProxyTypes.PropertyId.BoardWidthRestriction_MinimumWidth, this);
                                    _fieldMinimumWidth = value;


                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException ce)
                                {
                                    ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref  numOfAttemp, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref  numOfAttemp, se, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("BoardWidthRestriction:double MinimumWidth: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }

                            }
                        }
                        // The transaction is committed even when the retries run out without
                        // success. In that case the field is unchanged and no rollback entry was
                        // made.
                        trans.Commit();
                    }
                }
            }
        }

        [ProxyArch_Attributes.RangeValue(0, 5000)]
		[System.ComponentModel.
        DefaultValue(216)]
		[ProxyArch_Attributes.Documentation("Maximum width of a board in millimeters.")]
		[ProxyArch_Attributes.Model(true)]
		[ProxyArch_Attributes.PropertyStereoType(ProxyArch_Types.PropertyType.Primitive)]
		public double MaximumWidth
        {
            get { return ( _fieldMaximumWidth ); }
            set
            {
                using(new Log4NetRuntimeContextScope("set_double MaximumWidth"))
                {
                    // The same change check as for MinimumWidth applies here. There is no check
                    // that the maximum stays at or above the minimum.
                    if(_fieldMaximumWidth.Equals(value ) )
                        return;
                    using(ProxyArch_Objects.TransactionScope trans = new ProxyArch_Objects.TransactionScope(SessionInstance))
                    {
                        int numOfAttemp = 0;

                        lock(LockObject)
                        {
                            while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                        continue;
                                    }
                     
                                    // The server is updated before the rollback record and the
                                    // local field, for the same reason as in MinimumWidth.
                                    GetChannel().set_MaximumWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    
                                    RollbackManager.Set(_fieldMaximumWidth, ProxyTypes.PropertyId.BoardWidthRestriction_MaximumWidth, this);
                                    _fieldMaximumWidth = value;


                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException ce)
                                {
                                    ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref  numOfAttemp, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref  numOfAttemp, se, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("BoardWidthRestriction:double MaximumWidth: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }

                            }
                        }
                        trans.Commit();
                    }
                }
            }
        }

		/// <summary>
		/// This value is not cached. Every read goes to the server.
		/// </summary>
		[ProxyArch_Attributes.Model(false)]
        public ArrayList MaximumWidthSuggestions
        {
            get
            {
                using(new Log4NetRuntimeContextScope("get_System.Collections.ArrayList MaximumWidthSuggestions"))
                {
                    ArrayList ret = null;
                    int numOfAttemp = 0;
                    // Without a session, the property returns null instead of throwing. It also
                    // returns null if all attempts are used up.
                    if (SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                        continue;
                                    }
                    
                                    ret =  GetChannel().get_MaximumWidthSuggestions_Long(OID_Long, ParentId_Long, ServerObjectId);
                    
                    
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch(CommunicationException ce)
                                {
                                    ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                                }
                                catch(SocketException se)
                                {
                                    ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                                }
                                catch(Exception e)
                                {
                                    Logger.DoLog("BoardWidthRestriction:System.Collections.ArrayList MaximumWidthSuggestions: Got exception!", Logger.LogLevel.Error, e);
                                    throw;
                                }

                            }
                        }
                    } // end if
                    return ret;
                }
            }
        }



        #endregion

        #region Overriden Methods

        /// <summary>
        /// Notify this' object's service layer that association between it and its parent has changed
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction.OnUpdatedAssociation()");

                int numOfAttemp = 0;
                lock(LockObject)
                {
                    while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                continue;
                            }



                            // The association id is sent as its int value, so the enum values must
                            // stay in step with what the service expects.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("BoardWidthRestriction.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }

                    }
                }
            }
        }
        
        /// <summary>
        /// Returns  a WCF channel to the service
        /// </summary>
        /// <returns>The service channel</returns>
        private Contracts_Service.Business.Objects.IBoardWidthRestriction GetChannel()
        {
            // A channel is looked up from the session on every call instead of being kept in a
            // field, so each retry can pick up a channel that was re-established.
            return ProxyArch_Objects.SessionManager.GetChannel<Contracts_Service.Business.Objects.IBoardWidthRestriction>("IBoardWidthRestriction", SessionInstance);
        }
        
        /// <summary>
        /// see interface <see cref="IProxy"/>
        /// </summary>
        object ProxyArch_Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// Processes a notification policy for creation of this object
        /// If the object has any children they must also be informed of the create notification.
        /// </summary>
        /// <param name="notificationCreate"></param>
        internal override void ProcessCreateNotification(Contracts_Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The enum conversion of AID_Int happens before the custom hook, so an out-of-range
            // value still converts without error.
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
		    OnCustomProcessCreateNotification(notificationCreate);
        }

        
        /// <summary>
        /// Processes delete SubObjects from it's parent. Properties of
        /// the parent will no longer be available after a call is made to this method.
        /// So it's best to use '.Get' property retrieval paradigm to perform processing since
        /// that will cause a local object cache retrieval if the object no longer exists.
        /// </summary>
        /// <param name="nDeleteSubObjectOid"></param>
        /// <returns>true if found and removed, false otherwise</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes an update notification from the server. The repsonsibility
        /// of this method is to parse the notification and update the object's property(s).
        /// If the object has any children they must also be informed of the update (in case)
        /// they must retrieve any associated values.
        /// </summary>
        /// <param name="notificationUpdate">The notification to process</param>
        internal override void ProcessUpdateNotification(Contracts_Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. For a known property, SetVersionAndUpdate receives the
            // packet version together with the new value.
            foreach(Contracts_Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch((ProxyTypes.PropertyId)packet.PropertyId_Int)
                {
                    case ProxyTypes.PropertyId.BoardWidthRestriction_MaximumWidth:
                        {
                            // The cast unboxes NewValue, so it must hold a boxed double. Any other
                            // numeric type causes an InvalidCastException.
                            SetVersionAndUpdate(ProxyTypes.PropertyId.BoardWidthRestriction_MaximumWidth, version,  ref _fieldMaximumWidth, (double)packet.NewValue);
                        }
                        break;
                    case ProxyTypes.PropertyId.BoardWidthRestriction_MinimumWidth:
                        {
                            SetVersionAndUpdate(ProxyTypes.PropertyId.BoardWidthRestriction_MinimumWidth, version,  ref _fieldMinimumWidth, (double)packet.NewValue);
                        }
                        break;
                    // Properties that are not handled here are passed to the custom hook instead
                    // of being dropped.
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
       
        /// <summary>
        /// Finds a Object
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>The Object or null if the object was not found. </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch_Interfaces.IObject FindObject(int nOid)
        {
            // The int OID is widened to long without loss, so this overload behaves exactly like
            // the long version.
            return FindObject((long)nOid);

        }

        public override ProxyArch_Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch_Interfaces.IObject foundItem = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindObject({0})", nOid, OID_Long);
            
            try
            {
                foundItem = InternalFindObject(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged in finally, so a lookup that throws is also logged as "did
                // not find" before the exception propagates.
                if (foundItem != null)
                    Logger.DoLog("BoardWidthRestriction[{2}].FindObject({0}) found object type: {1}", nOid, foundItem.GetType().Name, OID_Long);
                else
                    Logger.DoLog("BoardWidthRestriction[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
            return foundItem;
        }

        /// <summary>
        /// Finds an Object
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>The Object or null if the object was not found. </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch_Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);

        }

        public override ProxyArch_Interfaces.IObject FindObjectDeep(long nOid)
        {
            using(new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch_Interfaces.IObject foundItem = null;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            
                try
                {
                    foundItem = InternalFindObjectDeep(nOid);
                }
                catch(Exception e)
                {
                    Logger.DoLog("BoardWidthRestriction.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    if (foundItem != null)
                        Logger.DoLog("BoardWidthRestriction[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundItem.GetType().Name, OID_Long);
                    else
                        Logger.DoLog("BoardWidthRestriction[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
                return foundItem;
            }
        }

        /// <summary>
        /// Returns a subset of child server objects that are only resident in this
        /// object. This method will be called to notify server objects
        /// <para><b>Important:</b> Objects ARE NOT added based on nHierarchydLevel.</para>
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to include only children that have already been loaded. This is needed for re-synchronization after a reconnection to server is needed. false if all children are desired.</param>
        /// <param name="nHierarchyLevel">[in,out] After method returns contains the number of levels that are tabbed with this object</param>
        /// <param name="dictServerObjects">[in,out] After this method returns contains a dictionary or server objects, where key=Server object and value=hierarchy level of the object</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel , System.Collections.Generic.Dictionary<ProxyArch_BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The check comes before the try, because the finally block would read
                // dictServerObjects.Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception e)
                {
                    Logger.DoLog("BoardWidthRestriction.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    // This logs the total size of the dictionary, which includes entries the
                    // caller had already added.
                    Logger.DoLog("BoardWidthRestriction[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }

        /// <summary>
        /// Obtains any child IProxyArch_Interfaces.IObject objects that are resident in this object
        /// </summary>
        /// <param name="childObjects">[in,out] The child objects that are resident in this object.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<ProxyArch_Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
    
        /// <summary>
        /// Finds a ServerObject based upon an OID
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object node to retrieve in the object hierarchy</param>
        /// <returns>A valid ServerObject or null if one was not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch_Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);

        }

        public override ProxyArch_Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch_Interfaces.IObject foundItem = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardWidthRestriction[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundItem = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundItem != null)
                    Logger.DoLog("BoardWidthRestriction[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundItem.GetType().Name, OID_Long);
                else
                    Logger.DoLog("BoardWidthRestriction[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
            return foundItem;
        }

        /// <summary>
        /// Checks if the object is being referenced in this hierarchy
        /// </summary>
        /// <param name="nOid">Oid to search for</param>
        /// <returns>True if it is found, false otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);

        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bReturn = false;

                if (Logger.IsDebugEnabled)
                    Logger.DoLog("Starting BoardWidthRestriction[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

                try
                {
                    bReturn = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception e)
                {
                    Logger.DoLog("BoardWidthRestriction.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                finally
                {
                    Logger.DoLog("BoardWidthRestriction[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID_Long);
                }
                return bReturn;
            }
        }

        /// <summary>
        /// Methods to support rollback management 
        /// </summary>
        void ProxyArch_Interfaces.IUndo.Undo(ProxyArch_Rollback.UndoOperation operation)
        {
            // single property so handle directly
            ProxyArch_Rollback.UndoProperty prop = operation[0];
            // Only the first entry is read. The operation is expected to carry one property,
            // because each setter records exactly one.
            ProxyTypes.PropertyId id = prop.Id;
            object value = prop.Value;

            switch(id)
            {
                case ProxyTypes.PropertyId.BoardWidthRestriction_MaximumWidth:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMaximumWidth + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                        // The current value is swapped with the recorded one. The cast requires
                        // the recorded value to be a boxed double, which the setters guarantee by
                        // passing a double field.
                        object temp = _fieldMaximumWidth;
                        _fieldMaximumWidth = (double)value;
                        value = temp;
                    }
                    break;
                case ProxyTypes.PropertyId.BoardWidthRestriction_MinimumWidth:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldMinimumWidth + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");

                        object temp = _fieldMinimumWidth;
                        _fieldMinimumWidth = (double)value;
                        value = temp;
                    }
                    break;
                default:
                    value = OnCustomUndo(id, value);
                    break;
            }
        }

        /// <summary>
        /// For internal usage ONLY, because this method doesn't have an OID check in it,
        /// which is needed for finding composite objects that share the same OID with BoardWidthRestriction.
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>The Object or null if the object was not found. </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch_Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);

        }

        /// <summary>
        /// Unlike FindObject, this variant does no logging wrapper; it is the version the hierarchy
        /// calls internally.
        /// </summary>
        public override ProxyArch_Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A matching OID returns this object before composite children are searched, so a
                // child that shares this OID is only reached through the custom hook.
                if(OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
                    
                
            }
            catch(Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// For internal usage ONLY, because this method doesn't have an OID check in it,
        /// which is needed for finding composite objects that share the same OID with BoardWidthRestriction.
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>The Object or null if the object was not found. </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch_Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);

        }

        public override ProxyArch_Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if(OID_Long == nOid)
                    return this;
                
                return OnInternalFindObjectDeep(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds the Server Object based upon an id
        /// <para><b>This method does not generate server traffic. It looks in local cache only</b></para>
        /// </summary>
        /// <param name="nServerObjectId">[in] Assumes the Id of a IProxyArch_Interfaces.IServerObject</param>
        /// <returns>A reference to a ServerObject or null if not found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch_Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);

        }

        /// <summary>
        /// There is no OID check on this object itself, because it is not a server object; the
        /// search is left entirely to the hook.
        /// </summary>
        public override ProxyArch_Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns a subset of child server objects that are only resident in this
        /// object. This method will be called to notify server objects
        /// <para><b>Important:</b> Objects ARE NOT added based on nHierarchydLevel.</para>
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True to include only children that have already been loaded. This is needed for re-synchronization after a reconnection to server is needed. false if all children are desired.</param>
        /// <param name="nHierarchyLevel">[in,out] After method returns contains the number of levels that are tabbed with this object</param>
        /// <param name="dictServerObjects">[in,out] After this method returns contains a collection or server objects, where key=Server object and value=hierarchy level of the object</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel , System.Collections.Generic.Dictionary<ProxyArch_BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            try
            {
                //++ hierarchy level
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Obtains any child IObject objects that are resident in this object
        /// </summary>
        /// <param name="childObjects">[in,out] The child objects that are resident in this object.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<ProxyArch_Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is in parent-first order.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

    
        /// <summary>
        /// Checks if the object is being referenced in this hierarchy
        /// </summary>
        /// <param name="nOid">Oid to search for</param>
        /// <returns>True if it is found, false otherwise</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);

        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // A direct OID match counts as a reference, so the object also reports itself as
                // referenced.
                if(OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("BoardWidthRestriction.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }
        #endregion

    #region Obsolete

    /// <summary>
    /// Overloaded constructor
    /// </summary>
    /// <param name="dMinimumWidth">Data member: MinimumWidth</param>
    /// <param name="dMaximumWidth">Data member: MaximumWidth</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardWidthRestriction(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public BoardWidthRestriction(
        double? dMinimumWidth, 
        double? dMaximumWidth)
	{
        using(new Log4NetRuntimeContextScope("BoardWidthRestriction"))
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardWidthRestriction(dMinimumWidth,dMaximumWidth)");


            using(ProxyArch_Objects.TransactionScope trans = new ProxyArch_Objects.TransactionScope(SessionInstance))
            {
                int numOfAttemp = 0;
                
                lock(LockObject)
                {
                    while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                continue;
                            }


                            // A field left null is not set, so the server receives the data
                            // contract's default value for it, not necessarily 50 or 216.
                            Contracts_Data.Business.Objects.BoardWidthRestriction data = new  Contracts_Data.Business.Objects.BoardWidthRestriction();

                            if(dMinimumWidth != null)
                                data.MinimumWidth = dMinimumWidth.Value;
                            if(dMaximumWidth != null)
                                data.MaximumWidth = dMaximumWidth.Value;

                
                            // The server creates the object and returns the data with its OID.
                            // Loading that result sets the OID and registers the object in the
                            // cache.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }                
                // Commit follows the retry loop, just as in the setters. An escaping exception
                // leaves the creation uncommitted.
                trans.Commit();
            }
        }
	}
    /// <summary>
    /// Overloaded constructor
    /// </summary>
    /// <param name="dMinimumWidth">Data member: MinimumWidth</param>
    /// <param name="dMaximumWidth">Data member: MaximumWidth</param>
    /// <param name="session">The session object will be passed as parameter when the user creates the object and has more than on adapters.</param>
    public BoardWidthRestriction(
        double? dMinimumWidth, 
        double? dMaximumWidth, 
        ProxyArch_Objects.Session session):base(session)
	{
        using(new Log4NetRuntimeContextScope("BoardWidthRestriction"))
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting BoardWidthRestriction(dMinimumWidth,dMaximumWidth)");


            using(ProxyArch_Objects.TransactionScope trans = new ProxyArch_Objects.TransactionScope(SessionInstance))
            {
                int numOfAttemp = 0;
                
                lock(LockObject)
                {
                    while (numOfAttemp < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch_Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numOfAttemp);
                                continue;
                            }


                            Contracts_Data.Business.Objects.BoardWidthRestriction data = new  Contracts_Data.Business.Objects.BoardWidthRestriction();

                            if(dMinimumWidth != null)
                                data.MinimumWidth = dMinimumWidth.Value;
                            if(dMaximumWidth != null)
                                data.MaximumWidth = dMaximumWidth.Value;

                
                            // This behaves like the obsolete overload, except that the object is
                            // bound to the given session.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch(CommunicationException ce)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, ce, SessionInstance);
                        }
                        catch(SocketException se)
                        {
                            ProxyArch_Objects.ReliableChannelHelper.HandleCommunicationError(ref numOfAttemp, se, SessionInstance);
                        }
                        catch(Exception e)
                        {
                            Logger.DoLog("BoardWidthRestriction(double? dMinimumWidth,double? dMaximumWidth, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                }                
                trans.Commit();
            }
        }
	}

    #endregion
    }
}
