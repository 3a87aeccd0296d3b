/*
 * Client-side proxy for one verification attribute record held by a remote service, keeping its
 * single string Value in step with the server. Creation, Reload, property writes and association
 * updates each call an IVerificationAttribute channel resolved per session, inside the same retry
 * loop: check liveness, make the call, hand communication and socket errors to
 * ReliableChannelHelper, and log and rethrow anything else. Server data enters through LoadData
 * and through update notifications, and both write the same backing field. Writes to Value are
 * recorded with RollbackManager and reversed through IUndo.Undo. Search and hierarchy walks match
 * this object's own OID and otherwise defer to inherited On* hooks.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, and implements IDeserializationCallback so that the session and cache links
    /// can be restored once the object graph has been rebuilt.
    /// </summary>
    [Serializable]
    public sealed class VerificationAttribute : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing store for Value. It starts as the empty string, matching the DefaultValue
        /// attribute on the property, and is replaced by LoadData, the Value setter, update
        /// notifications and Undo.
        /// </summary>
        private string _fieldValue = "";

        #region Constructor

  		/// <summary>
  		/// Creates a new server-side object seeded with strValue, using the session chosen by the
  		/// parameterless base constructor.
  		/// </summary>
  		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerificationAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VerificationAttribute(string strValue) : base()
        {
            // The start message is only built when debug logging is on, while failures below are
            // logged unconditionally at Error level.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute(strValue)");
            }


            // The create call runs inside a session TransactionScope; if an exception escapes the
            // loop, Commit is skipped and the using block still disposes the scope.
            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                // Retry loop shared by every remote operation in this class. With
                // MaxNumberOfRetryAttempts at zero or below the body never runs and no server call
                // is made.
                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // the attempt is spent on a liveness check instead of the real call. The
                        // counter is passed by reference, so the helper can change how many
                        // attempts remain.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        }
                        else
                        {
                  	        // A null strValue leaves the data contract's own default in place
                  	        // instead of sending null; any other string, including "", is sent as
                  	        // the initial Value.
                  	        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute();
			            if(strValue != null)
			            {
			                data.Value = strValue;
			            }
			            // The server returns the created object's data, and LoadData copies its
			            // OID and Value into this proxy.
			            LoadData(GetChannel().CreateWithInitialData(data));
                        // A successful call marks the service alive, so later operations on this
                        // session skip the liveness branch. break then leaves the loop so Commit
                        // runs.
                        SessionInstance.IsServiceAlive = true;
                        break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        // Communication and socket failures do not end the loop here; the helper
                        // receives the counter by reference and the loop continues unless it
                        // throws.
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception type ends the loop at once: it is logged with the
                        // constructor signature and rethrown unchanged.
                        Logger.DoLog("VerificationAttribute(string strValue): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Commit is reached whenever the loop ends without an exception, including the
                // case where every attempt was spent on liveness checks or communication errors.
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Same flow as the string constructor above, but bound to an explicit session passed to
        /// the base class. It is not marked Obsolete.
        /// </summary>
        public VerificationAttribute(string strValue, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute(strValue)");
            }


            using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
            {
                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        }
                        else
                        {
                  	        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute();
			            if(strValue != null)
			            {
			                data.Value = strValue;
			            }
			            LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("VerificationAttribute(string strValue, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                transactionScope.Commit();
            }
        }

        /// <summary>
        /// Runs after the object is deserialized. The session is set first because the cache
        /// registration below reads _session. Resource objects are added back to the static
        /// non-server cache under their OID, and the parent links are rebuilt last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) 
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

  		/// <summary>
  		/// Creates a server-side object with no initial data. Unlike the string constructors, no
  		/// TransactionScope is opened around the call.
  		/// </summary>
  		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use VerificationAttribute(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public VerificationAttribute() : base()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute()");
            }



            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    }
                    else
                    {            	
                        // return, not break, ends the constructor after the first successful
                        // create. If the loop runs out without success and without an exception,
                        // the constructor returns and LoadData is never called.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerificationAttribute(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Session-bound form of the parameterless constructor; its retry, logging and error
        /// handling are identical.
        /// </summary>
        public VerificationAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute()");
            }



            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    }
                    else
                    {            	
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerificationAttribute(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Constructors for child objects
        /// <summary>
        /// Builds a child proxy from data already held by a parent: set the parent, load the data,
        /// then register in the parent server object's sub-object cache. No server call is made.
        /// </summary>
        internal VerificationAttribute(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent,true,true);
            LoadData(data);
            
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Like the constructor above, but passes false as the second SetParent argument and
        /// records the association id used later by OnUpdatedAssociation. _aid is assigned after
        /// LoadData.
        /// </summary>
        internal VerificationAttribute(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent,false,true);
            LoadData(data);
            _aid = aid;
            
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds a child from a create notification that the base constructor receives. Any update
        /// packets carried in the notification are applied through ProcessUpdateNotification before
        /// the object is marked loaded.
        /// </summary>
        internal VerificationAttribute(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            SetParent(parent,false,true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VerificationAttribute);
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set directly because no LoadData call happens on this path.
            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates a placeholder child with only parent, type and association id set. Value stays
        /// "" until an update notification or LoadData arrives, yet the object already counts as
        /// loaded.
        /// </summary>
        internal VerificationAttribute(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent,false,true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VerificationAttribute);
            _aid = aid;

            IsLoaded = true;
            
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Entry point for callers that only hold the base data type. Data of any other concrete
        /// type, or null, fails the as cast and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute specificClassData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute;
            if (specificClassData != null)
            {
                LoadData(specificClassData);
            }
        }


        /// <summary>
        /// Copies server data into this proxy under LockObject, so concurrent loads of the same
        /// instance run one at a time.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data)
        {
            lock (LockObject)
            {
            	// If the object is already loaded and it is from a resource do not reload it.
		        if (IsLoaded && IsResourceObject) return;

                // Get the data and update the VerificationAttribute

                Logger.DoLog("Loading VerificationAttribute with OID: {0}", data.OID);

                // IsLoaded stays false until OnLoadDataComplete has returned. An exception part
                // way through leaves it false, so the resource-object early return above cannot
                // block a later reload.
                IsLoaded = false;

                // If this object is new it could be a temporary OID
                if (data.OID < 0)
                {
                    // A negative OID is a temporary id given before the server assigned a real
                    // one. If the session has mapped it, the mapped id replaces it in the incoming
                    // data as well as on this object; for example -3 mapped to 1207 makes both
                    // data.OID and OID 1207. Unmapped negative ids are kept as they are.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID has to be final before base.LoadData and the cache calls below, which
                // key on it.
                SetOid(data.OID);



                // Initialize Base class members
                base.LoadData(data);
                // Every load registers the proxy as newly created under its OID; resource objects
                // are also added to the static non-server cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                // Initialize members
                _fieldValue = data.Value;
                // For a resource object, a second LoadData after a successful one returns at the
                // top of this method, so its Value is never overwritten by later loads, including
                // Reload.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }


                // Update modelProperties

                UpdateObjectType(ObjectType.VerificationAttribute);

                // Common class specific code

                OnLoadDataComplete(data);
                IsLoaded = true;

            }
        }

        /// <summary>
        /// Reloads the object from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current server state with OID, ParentId and ServerObjectId and applies
            // it through LoadData. There is no transaction scope, and a resource object that is
            // already loaded keeps its current values.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute.Reload()");
            }

            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    }
                    else
                    {            	
                        // The channel returns the concrete data type, so LoadData is called
                        // directly instead of going through LoadDataFromBase.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerificationAttribute.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }



        #endregion

        #region Properties
        /// <summary>
        /// The attributes describe Value to the proxy architecture: a model property of primitive
        /// stereotype with default "". The getter only returns the cached field and never contacts
        /// the server.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the string that has to be verified by the setup verifaction system")]
        public string Value
        {
            get
            {
                return _fieldValue;
            }
            set
            {
        	    // Writing the value already held returns at once, with no server call, no rollback
        	    // entry and no transaction.
        	    if (_fieldValue.Equals(value)) return;

                // Each actual change runs inside its own TransactionScope, committed after the
                // retry loop as in the string constructors.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance)) 
                {
                    for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                            else
                            {
                                // The server is updated first. Only after that call succeeds is
                                // the old value handed to RollbackManager and the local field
                                // changed, so a failed call leaves both the field and the rollback
                                // record untouched.
                                GetChannel().set_Value(OID, ParentId, ServerObjectId, value);
                                // The value recorded here is the one about to be replaced.
                                // IUndo.Undo later receives it back under
                                // PropertyId.VerificationAttribute_Value.
                                RollbackManager.Set(_fieldValue, PropertyId.VerificationAttribute_Value, this);
                                this._fieldValue = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("VerificationAttribute:string Value: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    transactionScope.Commit();
                }
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Reports this object's association id to the server, as an int, through the channel,
        /// using the same retry and liveness handling as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute.OnUpdatedAssociation()");
            }


            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts; attempts++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("VerificationAttribute.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
    
        /// <summary>
        /// Resolves the channel from SessionManager on every call, keyed by the interface name and
        /// this instance's session, so each operation uses the channel of the session the object
        /// belongs to.
        /// </summary>
        private IVerificationAttribute GetChannel()
        {
            return SessionManager.GetChannel<IVerificationAttribute>("IVerificationAttribute",SessionInstance);
        }

        /// <summary>
        /// Exposes the same session-specific channel through the IProxy interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification Event methods
        /// <summary>
        /// Passes the create notification to the inherited custom hook; this class adds no handling
        /// of its own.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
	        Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Sub-object deletion is decided entirely by the inherited custom hook, and its result is
        /// returned unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in the order they appear in the notification. Value packets go to
        /// SetVersionAndUpdate together with their version number, and the field is passed by
        /// reference so that call can overwrite it; packets for any other property id go to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {        
            foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
                switch(propertyId)
                {
		                case PropertyId.VerificationAttribute_Value:
                        SetVersionAndUpdate(PropertyId.VerificationAttribute_Value, version, ref _fieldValue, (System.String)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region AsProxyObject Methods


        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome even when the search throws, and in that case it reports "did not find Object"
        /// because returnObject is still null.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                returnObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("VerificationAttribute[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("VerificationAttribute[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Same logging wrapper as FindObject, around the deep variant of the search.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                returnObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("VerificationAttribute[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("VerificationAttribute[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return returnObject;
        }

        /// <summary>
        /// The null check comes before the try block because the finally block reads
        /// dictServerObjects.Count to log how many objects it holds.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("VerificationAttribute[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }


        /// <summary>
        /// Appends this object and any sub-objects from the inherited hook to childObjects. A null
        /// list throws before any work, and other failures are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

 
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject, with the same finally-block reporting
        /// as FindObject.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject returnObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                returnObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("VerificationAttribute[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("VerificationAttribute[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return returnObject;
        }

        /// <summary>
        /// Returns whether nOid is this object or is referenced below it. The finally block logs
        /// false if the check throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool returnValue = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting VerificationAttribute[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("VerificationAttribute[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
            }

            return returnValue;
        }


        #endregion

        #region IUndo Implementation

        /// <summary>
        /// Only the first property in the undo operation is read. For Value, the local field is set
        /// straight back to the recorded original and no server call is made. Every other property
        /// id is handed to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
  	        UndoProperty undoProperty = operation[0];
	        PropertyId propId = undoProperty.Id;
	        object originalValue = undoProperty.Value;  

            switch(propId)
            {
                case PropertyId.VerificationAttribute_Value: // Value: System.String
                        // The log line shows the current and original values under the "Undo"
                        // category before the field is overwritten.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" 
                                       + propId + "] Value ] [" + _fieldValue
                                       + "] Orig Value = [" + originalValue + "].", "Undo");
                    
                    object tempValue = _fieldValue;
                    _fieldValue = (System.String)originalValue;
                    originalValue = tempValue;
                    break;
                default:
                    originalValue = OnCustomUndo(propId, originalValue); 
                    break;
            }
        }

        #endregion

        #region ProxyObjectBase Methods

        /// <summary>
        /// A match on this object's own OID returns this without consulting the hook; otherwise the
        /// inherited search result is returned, which may be null.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject returnValue = null;

                returnValue = OnInternalFindObject(nOid);

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
  
        }

        /// <summary>
        /// Same own-OID check as InternalFindObject, with the deep hook as the fallback.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {

            try
            {
                IObject returnValue = null;

                if (OID == nOid)
                {
                    return this;
                }

                returnValue = OnInternalFindObjectDeep(nOid);

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Never returns this object directly; the lookup by server object id is left entirely to
        /// the inherited hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {

            try
            {

                IObject returnValue = null;

                returnValue = OnInternalFindServerObject(nServerObjectId);

                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// The level is raised by one before the hook runs. A caller passing 0 makes children
        /// report level 1, and because the int is passed by value, the caller's variable is
        /// unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {

                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }

        /// <summary>
        /// This object is added before the hook runs, so it comes before any sub-objects the hook
        /// appends to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {

                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }


        /// <summary>
        /// Own-OID match short-circuits to true; any other id is answered by the inherited hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }


                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("VerificationAttribute.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }


        #endregion
    }
}
