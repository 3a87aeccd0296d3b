/*
 * Client-side proxy for one business object that holds a single reference to a NozzleType and
 * forwards creation, reload, reference changes and association changes to a remote service channel
 * looked up per session. Every remote call runs under LockObject inside a retry loop that checks
 * whether the session thinks the service is alive, hands communication and socket failures to
 * ReliableChannelHelper, rethrows anything else, and sets IsServiceAlive after a success. Data
 * returned by the service goes through LoadData, which settles the OID, registers the instance in
 * the session's object cache and stores the nozzle type id in a Coupler. The NozzleType instance
 * itself is resolved lazily from that coupler and dropped whenever the id is reloaded. Server
 * notifications, undo operations and the Find/GetChild hierarchy queries read or update the same
 * coupler and cached instance, and queries that miss here fall through to the matching On...
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
    /// Class ValidNozzleType for Business Object ValidNozzleType.
	/// </summary>
	[Serializable]
	public sealed class ValidNozzleType : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{	
        #region Constructors
		/// <summary>
        /// Constructor of ValidNozzleType for Data Manager.
		/// </summary>
        /// <param name="objNozzleType">the object this object looks up its valid nozzle type</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidNozzleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ValidNozzleType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleType objNozzleType)            
        {
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType(objNozzleType==null?0:objNozzleType.OID)"); 
                     
			// The scope wraps the whole retry loop, so Commit below is reached only when the loop
			// ends without an exception escaping; a rethrown error leaves the using block through
			// Dispose without calling Commit.
			using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			{
                // The counter is passed by reference to ReliableChannelHelper on every failed
                // pass, and the while condition stops the loop once it reaches the session's
                // MaxNumberOfRetryAttempts; with a limit of 3, passes run while the counter is 0,
                // 1 or 2.
                int nRetryCounter = 0;
                // Holding LockObject keeps this creation from interleaving with LoadData, Reload
                // or property changes on the same instance; LoadData takes the same lock again,
                // which works because C# monitors are reentrant for the owning thread.
                lock (LockObject)
                {
				    while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
                            // When the session has marked the service as down and is not still
                            // initializing, this pass only asks the helper to check the
                            // connection, with the counter by reference; the create call itself is
                            // tried on a later pass.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                            } 
                            else
                            { 
						        // Request object for the server; only the nozzle type reference is
						        // filled in, so a null objNozzleType sends it with NozzleType_Long
						        // left at its default value.
						        Contracts.Data.Business.Objects.ValidNozzleType data = new Contracts.Data.Business.Objects.ValidNozzleType();

                                if (objNozzleType != null) 
                                {
                                    data.NozzleType_Long = objNozzleType.OID_Long;
                                }

						        // The server builds the object from the initial data and returns
						        // its full data, which LoadData copies into this proxy, including
						        // the OID and the nozzle type id.
						        LoadData(GetChannel().CreateWithInitialData(data));

                                // A successful call marks the service reachable so later calls on
                                // this session skip the liveness check; break then leaves the
                                // retry loop.
                                this.SessionInstance.IsServiceAlive = true;
						        break;
                            }
					    }
					    catch (System.ServiceModel.CommunicationException ce) 
					    {
						    // Communication and socket failures are not rethrown here; the helper
						    // receives the counter and the exception, and the loop tries again
						    // while the counter stays below the limit.
						    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
					    }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                        }
					    catch (Exception ex)
					    {
						    // Any other exception is logged and rethrown with a bare throw,
						    // keeping the original stack trace and ending the retries at once.
						    Logger.DoLog("ValidNozzleType(ProxyBiz.NozzleType objNozzleType): Got exception!", Logger.LogLevel.Error, ex);
						    throw;
					    }
                    }
                }
				ts.Commit();
			}
		}
        /// <summary>
        /// Constructor of ValidNozzleType for Multi-Server Data Manager.
        /// </summary>
        /// <param name="objNozzleType">the object this object looks up its valid nozzle type</param>
        /// <param name="session">The SPI client session instance.</param>
        public ValidNozzleType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.NozzleType objNozzleType, Session session) : base( session)
        {
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType(objNozzleType==null?0:objNozzleType.OID)"); 
                     
			// Same creation flow as the single-adapter constructor, but SessionInstance comes from
			// the session handed to the base constructor, so the channel, object cache and retry
			// limit are all those of that session.
			using (Architecture.Objects.TransactionScope ts = new Architecture.Objects.TransactionScope(SessionInstance))
			{
                int nRetryCounter = 0;
                lock (LockObject)
                {
				    while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
				    {
					    try
					    {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                            } 
                            else
                            { 
						        Contracts.Data.Business.Objects.ValidNozzleType data = new Contracts.Data.Business.Objects.ValidNozzleType();

                                if (objNozzleType != null) 
                                {
                                    data.NozzleType_Long = objNozzleType.OID_Long;
                                }

						        LoadData(GetChannel().CreateWithInitialData(data));

                                this.SessionInstance.IsServiceAlive = true;
						        break;
                            }
					    }
					    catch (System.ServiceModel.CommunicationException ce) 
					    {
						    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
					    }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                        }
					    catch (Exception ex)
					    {
						    Logger.DoLog("ValidNozzleType(ProxyBiz.NozzleType objNozzleType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						    throw;
					    }
                    }
                }
				ts.Commit();
			}
		}
        #endregion

        #region Serialization
        /// <summary>
        /// Runs once the serialized object graph has been restored; the proxy is attached to the
        /// session used for deserialization first, because the cache registration and parent
        /// linking below both need SessionInstance.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache, under their OID; the null
			// check skips registration when no session was set.
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            
			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors (second)
        /// <summary>
        /// Constructor of ValidNozzleType for Business Object.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ValidNozzleType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ValidNozzleType()            
        {
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType()"); 
                     
            // Unlike the constructors that take a nozzle type, this path opens no TransactionScope
            // and sends no initial data: it asks the server for a new object with Create() and
            // loads what comes back.
            int nRetryCounter = 0;
            lock (LockObject)
            {
			    while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
				    try
				    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                        } 
                        else
                        { 
					        LoadData(GetChannel().Create());

                            this.SessionInstance.IsServiceAlive = true;
					        break;
                        }
				    }
				    catch (System.ServiceModel.CommunicationException ce) 
				    {
					    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
				    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                    }
				    catch (Exception ex)
				    {
					    Logger.DoLog("ValidNozzleType(): Got exception!", Logger.LogLevel.Error, ex);
					    throw;
				    }
                }
            }
		}
        /// <summary>
        /// Constructor of ValidNozzleType for Multi-Server Business Object.
        /// </summary>
        /// <param name="session">The SPI client session instance.</param>
        public ValidNozzleType(Session session) : base(session)
        {
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType()"); 
                     
            // Multi-session variant of the parameterless constructor: the same retry loop and
            // Create() call, run against the channel of the session passed in.
            int nRetryCounter = 0;
            lock (LockObject)
            {
			    while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
			    {
				    try
				    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                        } 
                        else
                        { 
					        LoadData(GetChannel().Create());

                            this.SessionInstance.IsServiceAlive = true;
					        break;
                        }
				    }
				    catch (System.ServiceModel.CommunicationException ce) 
				    {
					    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
				    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                    }
				    catch (Exception ex)
				    {
					    Logger.DoLog("ValidNozzleType(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					    throw;
				    }
                }
            }
		}


        /// <summary>
        /// Constructor of ValidNozzleType for first level Business Object.
        /// </summary>
        /// <param name="data">ValidNozzleType data object.</param>
        /// <param name="parent">The parent object.</param>
        /// <param name="session">The SPI client session instance.</param>
        internal ValidNozzleType(Contracts.Data.Business.Objects.ValidNozzleType data, IObject parent, Session session) : base( session)
        {
            // Built from data the caller already fetched, so no server call happens; the order is
            // parent, then data, then cache registration. This is the only constructor here that
            // passes true as the first SetParent flag.
            SetParent(parent, true, true);
            LoadData(data);
            // Runs after LoadData, so the object already carries the OID that SetOid assigned.
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor of ValidNozzleType for Business Object.
		/// </summary>
		/// <param name="data">ValidNozzleType data object.</param>
		/// <param name="parent">The parent object.</param>
		/// <param name="aid">The association ID.</param>
        internal ValidNozzleType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType data, IObject parent, AssociationId aid, Session session) : base(session)        
        {
            // The association id is stored after LoadData; OnUpdatedAssociation later sends it to
            // the server as an int.
            SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        //-----------------------------------------------------

        /// <summary>
		/// Constructor of ValidNozzleType for Notifications.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="notificationCreate">NotificationCreateSubObject instance.</param>
        internal ValidNozzleType(IObject parent, As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            // Built from a server create notification, so nothing is fetched over the channel; the
            // object type is set explicitly because LoadData, which normally sets it, is not
            // called here.
            SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ValidNozzleType);

            // A create notification may carry initial property values as an update; they go
            // through the same packet handler used for later updates, and only afterwards is the
            // object marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Constructor of ValidNozzleType for Creation.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">The association ID.</param>
        internal ValidNozzleType(IObject parent, AssociationId aid, Session session)
            : base(session)        
        {
            // Local creation without server data: the object is marked loaded with only its
            // parent, type and association id set, and no channel call is made.
            SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ValidNozzleType);
                        
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
		}
		#endregion

        //------------------ DATA LOADING
        #region DataLoading
        /// <summary>
        /// Load data in Object.
        /// </summary>
        /// <param name="data">Data from Model0.</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Bridge from base-class loading: data of any other type makes the as cast yield null
            // and is ignored without an error.
            Contracts.Data.Business.Objects.ValidNozzleType dataModel0 = data as Contracts.Data.Business.Objects.ValidNozzleType;

            if (dataModel0 != null)
            {
                LoadData(dataModel0);
            }
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType data)
        {
            lock (this.LockObject)
            {
                // An already loaded resource object is never overwritten, so Reload and the data
                // constructors leave such an object unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading ValidNozzleType with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the whole load; if any step below throws, it remains
                // false.
                IsLoaded = false;
 
                // Negative OIDs are translated through the session's MapOids when a mapping
                // exists: with data.OID_Long = -5 and MapOids[-5] = 1200, the data object itself
                // is changed to 1200 before SetOid. Negative ids without an entry are kept
                // unchanged.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);

                // The instance is registered under the final OID, which is why this comes after
                // the mapping step and SetOid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // Only the id of the referenced nozzle type is stored; the cached instance is
                // cleared so the getter resolves the new id on its next read instead of returning
                // the previous object.
                _fieldNozzleTypeId.SetOID(data.NozzleType_Long, SessionInstance);
                _fieldNozzleType = null;
 
                // Resource objects are also put in the static non-server cache, matching what
                // OnDeserialization does.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
                UpdateObjectType(ObjectType.ValidNozzleType);

                // The completion hook still sees IsLoaded as false; it becomes true only after the
                // hook returns.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reload an Object (first/second level) from the database (keep the same proxy object instance).
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ValidNozzleType.Reload()");
 
            // Fetches this object again by OID, parent id and server object id, under the same
            // lock and retry rules as the constructors, and returns from inside the loop on
            // success.
            int nRetryCounter = 0;
            lock (this.LockObject)
            { 
                while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                        } 
                        else
                        { 
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ValidNozzleType data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                            LoadData(data);

                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ce) 
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ValidNozzleType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
		}
        #endregion
        
        #region ObjectProperties

        /// <summary>
        /// Lazily resolved instance of the referenced nozzle type; null means either no reference
        /// or one not yet resolved from the coupler.
        /// </summary>
        NozzleType _fieldNozzleType = null;
        /// <summary>
        /// Holds the referenced nozzle type's OID; the instance field above is derived from it, and
        /// every write path here updates the coupler alongside the instance.
        /// </summary>
        readonly Coupler _fieldNozzleTypeId = new Coupler();
        /// <summary>
        /// Gets / sets the BusinessObject's NozzleType.
        /// Attribute (First Level): NozzleTypeRef, using Value Converter .
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        [Documentation("The nozzle type.")]
        public NozzleType NozzleType
        {
			get 
			{ 
                try 
                {
                    // Resolution happens only when no instance is cached and the coupler holds an
                    // id; the result from ObjectInstanceHelper is kept, so later reads skip the
                    // lookup.
                    if ((_fieldNozzleType == null) && _fieldNozzleTypeId.IsLoaded)
                    {
                        _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                    }
                    return _fieldNozzleType;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ValidNozzleType:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
			}
			set
			{
                // No server call is made when the value equals the cached instance, or when null
                // is assigned while the coupler holds no id. A reference that is set but not yet
                // resolved leaves the cache null, so assigning the same object still goes to the
                // server.
                if ((((_fieldNozzleType != null) && (_fieldNozzleType).Equals(value)) ||
                    (_fieldNozzleTypeId.IsLoaded == false) && (value == null)))
                    return;

                // Session validation runs before the transaction is opened and before any server
                // call.
                ValidateObjectSessionInstances(value);
                using (TransactionScope ts = new TransactionScope(this.SessionInstance))
                {
                    int nRetryCounter = 0;

                    lock (this.LockObject)
                    { 
                        while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
						    try 
						    {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                                } 
                                else
                                { 
                                    // Each branch calls the server first, then updates the
                                    // coupler, then records the rollback entry, then replaces the
                                    // instance. RollbackManager.Set has to see the previous
                                    // instance, so it comes before the assignment, and a failed
                                    // server call leaves the local state untouched.
                                    if (value != null)
                                    {
								        GetChannel().set_NozzleTypeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                        _fieldNozzleTypeId.SetOID(value.OID_Long, this.SessionInstance);
                                        RollbackManager.Set(_fieldNozzleType, PropertyId.ValidNozzleType_NozzleTypeRef, this);
                                        _fieldNozzleType = value;
                                    }
                                    else
                                    {
							            // Clearing uses a different channel method with a null id,
							            // and the coupler is reset to 0.
							            GetChannel().set_NozzleType_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                        _fieldNozzleTypeId.SetOID(0, this.SessionInstance);
                                        RollbackManager.Set(_fieldNozzleType, PropertyId.ValidNozzleType_NozzleTypeRef, this);
                                        _fieldNozzleType = null;
                                    }

                                    this.SessionInstance.IsServiceAlive = true;
							        break;
                                }
						    }
						    catch (System.ServiceModel.CommunicationException ce) 
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
						    }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                            }
						    catch (Exception ex)
						    {
							    Logger.DoLog("ValidNozzleType:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
							    throw;
						    }
                        }
                    }
                    // Commit runs only if the retry loop ends without an exception escaping.
                    ts.Commit();
                }
			}
        }
        #endregion
        #region NoAccessMethods
        /// <summary>
		/// Called when the business object has added or removed an association.
		/// </summary>
        protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType.OnUpdatedAssociation()");

            // Reports to the server that an association of this object changed, passing the
            // association id stored by the second-level and creation constructors, cast to int.
            int nRetryCounter = 0;
            lock (this.LockObject)
            { 
                while (nRetryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
				    try 
				    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCounter);
                        } 
                        else
                        { 
						    GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);

                            this.SessionInstance.IsServiceAlive = true;
							break;
                        }
				    }
				    catch (System.ServiceModel.CommunicationException ce) 
				    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, ce, this.SessionInstance);
				    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, se, this.SessionInstance);
                    }
				    catch (Exception ex)
				    {
					    Logger.DoLog("ValidNozzleType.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					    throw;
				    }
                }
            }
		}
		
        /// <summary>
        /// The typed channel is looked up by contract name for this object's session on every call
        /// rather than kept in a field, so it always comes from the current SessionInstance.
        /// </summary>
        Contracts.Service.Business.Objects.IValidNozzleType GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IValidNozzleType>("IValidNozzleType", this.SessionInstance);
		}

        /// <summary>
        /// Get the WCF Proxy instance for Reliable Channel handling.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #region ProcessNotifications
        /// <summary>
        /// Process a create notification.
        /// </summary>
        /// <param name="notificationCreate">The NotificationCreate object.</param>
        internal override void ProcessCreateNotification(As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            int nAid = notificationCreate.AID_Int;
            // Create notifications are handled only by the custom hook; nothing else is done with
            // them here.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        /// <summary>
        /// Process a delete notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The Oid of the object to be deleted.</param>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Delete handling is fully delegated, and the hook's result is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Process an update notification.
        /// </summary>
        /// <param name="notificationUpdate">The NotificationUpdate object.</param>
        internal override void ProcessUpdateNotification(As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received; each one carries a version that is passed
            // along with its new value.
            foreach(As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            { 
                int nVersion = notificationUpdatePacket.Version;
                switch (notificationUpdatePacket.PropertyId_Int)
                {
                    // This case is the only property handled directly: it routes the packet to the
                    // nozzle type reference, updating the coupler and cached instance through
                    // SetVersionAndUpdateReference. The (Int64) cast unboxes NewValue, so it must
                    // hold a boxed long or an InvalidCastException is thrown. Every other id goes
                    // to the custom hook.
                    case 1628:
                        SetVersionAndUpdateReference(PropertyId.ValidNozzleType_NozzleTypeRef, nVersion, ref _fieldNozzleType, _fieldNozzleTypeId, (Int64)notificationUpdatePacket.NewValue);
                        break;
                    default: 
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }
        #endregion
        #endregion
        #region ObjectAccess
        /// <summary>
        /// Find can be used to locate the Object in the hierarchy itself or one of its direct children.
        /// </summary>
        /// <param name="nOid">Object id that should be find</param>
        /// <returns>Object (ValidNozzleType) with that Oid or null in case the Oid isn't being referenced by the Object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long and forwards; each obsolete int overload in this
            // class does the same.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject; the finally block logs the outcome even when
        /// the lookup throws, and in that case objRet is still null, so "did not find" is logged.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject objRet = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType[{1}]:FindObject({0})", nOid, this.OID_Long);

            try
            {
                objRet = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ValidNozzleType[{2}].FindObject({0}) found object type: {1}", nOid, objRet.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ValidNozzleType[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objRet;
        }
        /// <summary>
        /// FindDeep can be used to locate objects deep down in the hierarchy.
        /// </summary>
        /// <param name="nOid"> OID of the Object for which a reference for is being retrieved. For example, this can be the OID of an object of type Placement in a structure like: Product =&gt; Layer =&gt; Placement.</param>
        /// <returns>Object (ValidNozzleType) with this Oid  or null if the Oid has not been found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }


        /// <summary>
        /// Unlike FindObject, the deep search follows the nozzle type reference and may resolve it
        /// from the coupler as a side effect.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objRet = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

            try
            {
                objRet = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ValidNozzleType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRet.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ValidNozzleType[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objRet;
        }
        /// <summary>
        /// Get list of associated server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only object references that are already loaded are returned.</param>
        /// <param name="nHierarchyLevel">The hierarcht level.</param>
        /// <param name="dictServerObjects">The dictionary where the results are added.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
        {
            // The null check comes before the try block because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

            try 
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
				Logger.DoLog("ValidNozzleType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get list of associated subobjects.
        /// </summary>
        /// <param name="childObjects">The list containing the child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front because InternalGetChildSubObjects adds to the list
            // straight away.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ValidNozzleType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
			}
		}

        /// <summary>
        /// Search the corresponding Object of an OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject FindServerObject(int nServerObjectId) 
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// The id is matched against the referenced server object, not against this object's own
        /// OID.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objRet = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ValidNozzleType[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
                            
			try 
			{
                objRet = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objRet != null)
                {
                    Logger.DoLog("ValidNozzleType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRet.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("ValidNozzleType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return objRet;
        }
        /// <summary>
        /// Get whether an Oid is included in the hierarchy.
        /// </summary>
        /// <param name="nOid">The Oid.</param>
        /// <returns>True if OID is referenced in hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
			bool bRet = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ValidNozzleType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ValidNozzleType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
    			throw;
			}
            finally
            { 
                Logger.DoLog("ValidNozzleType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, this.OID_Long);
            }
			return bRet;
        }
        #endregion
        #region Undo
        void IUndo.Undo(UndoOperation operation)            
        {
            // Only the first property of the operation is read; its value is the instance that
            // RollbackManager.Set recorded in the setter before the change.
            UndoProperty uprop = operation[0];
            PropertyId propertyId = uprop.Id;
            object objValue = uprop.Value;
                        // For the nozzle type reference, the cached instance is swapped for the
                        // recorded one and the coupler id follows it, using 0 for null; no server
                        // call is made here.
                        if (propertyId == PropertyId.ValidNozzleType_NozzleTypeRef)
            {
                Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNozzleType + "] Orig Value = [" + objValue + "].", new object[] { "Undo" });
                NozzleType _temp = _fieldNozzleType;
                 _fieldNozzleType = (NozzleType)objValue;

                if (_fieldNozzleType != null)
                {
                    _fieldNozzleTypeId.SetOID(_fieldNozzleType.OID_Long, SessionInstance);
                }
                else
                {
                    _fieldNozzleTypeId.SetOID(0, SessionInstance);
                }
                objValue = _temp;
            }
            else
		            objValue = OnCustomUndo(propertyId, objValue);
        }
        #endregion
        #region InternalGetters
        /// <summary>
        /// Get an Object (first/second/third/... level) under the current hierarchy in this server connection.
        /// </summary>
        /// <param name="nOid">Object identifier of desired object.</param>
        /// <returns>Return NULL if object is not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Only this object itself is matched here; the nozzle type reference is not
                // searched, unlike the deep variant.
                if (this.OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Get an Object (first/second/third/... level) deep under the current hierarchy level (incl. current oid).
        /// </summary>
        /// <param name="nOid">Object identifier of desired object.</param>
        /// <returns>Return NULL if object is not found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objRet = null;

                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // The reference is resolved first so the search can descend into it even if it was
                // never read before.
                if ((_fieldNozzleType == null) && _fieldNozzleTypeId.IsLoaded)
                {
                    _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                }
                if (_fieldNozzleType != null)
                {
                    // A search for the nozzle type's own OID returns it directly; any other id is
                    // searched inside it, and only on a miss there does the hook run.
                    if (_fieldNozzleType.OID_Long == nOid)
                    {
                        return _fieldNozzleType;
                    }
                    else 
                    {
                       objRet = ((InternalIObject)_fieldNozzleType).InternalFindObjectDeep(nOid);
                       if (objRet != null) 
                       {
                            return objRet;
                       }
                    }
                }
                objRet = OnInternalFindObjectDeep(nOid);
                return objRet;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Search the corresponding Object of an OID.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override IObject InternalFindServerObject(int nServerObjectId) 
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // The instance is resolved only when the coupler id matches, so a call with any
                // other id creates no objects.
                if (_fieldNozzleTypeId.IsLoaded && _fieldNozzleTypeId.OID == nServerObjectId)
                {
                    if (_fieldNozzleType == null)
                    {
                        _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                    }
                
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldNozzleType.ObjectType);
                
                return _fieldNozzleType;
                } 



                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Get list of child server objects contained in the current object (first/second/third... level).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only object references that are already loaded are returned.</param>
        /// <param name="nHierarchyLevel">The hierarcht level.</param>
        /// <param name="dictServerObjects">The dictionary where the results are added.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) 
        {
            try 
            {
                // The level is raised once, so the referenced object is recorded one level below
                // the caller's: a call with 0 records the nozzle type at 1, and its own children
                // are recorded from 2 on.
                nHierarchyLevel++;

                // With bOnlyIncludeLoaded true, a reference that has not been resolved yet is
                // skipped instead of being resolved.
                if (!bOnlyIncludeLoaded && (_fieldNozzleType == null) && _fieldNozzleTypeId.IsLoaded)
                {
                    _fieldNozzleType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                }
                // Only server objects are collected. The ContainsKey check prevents the exception
                // Dictionary.Add throws on a duplicate key, and an object already present keeps
                // its first level, but the recursion still descends into it.
                if ((_fieldNozzleType != null) && (_fieldNozzleType.IsServerObject))
                {
                    if (!dictServerObjects.ContainsKey(_fieldNozzleType))
                    {
                        dictServerObjects.Add(_fieldNozzleType, nHierarchyLevel);
                    }
					((InternalIObject)_fieldNozzleType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Get list of child subobjects (part of ServerObject) contained in the current object (first/second/third... level).
        /// </summary>
        /// <param name="childObjects">The list containing the child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object counts itself as a sub-object, and the hook then adds any others.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Get whether an Oid is included in the hierarchy of the object.
        /// </summary>
        /// <param name="nOid">The Oid.</param>
        /// <returns>True if OID is referenced in hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.", false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                // Only an instance that is already resolved is checked; unlike
                // InternalFindObjectDeep, the coupler is not resolved here, so a reference never
                // read falls through to the hook.
                if (_fieldNozzleType != null)
                {
                    if (_fieldNozzleType.OID_Long == nOid)
                    {
                        return true;
                    }
                    else 
                    {
                      if (((InternalIObject)_fieldNozzleType).InternalIsReferencedInHierarchy(nOid))
                      {
                        return true;
                      }
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ValidNozzleType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
	}
}
