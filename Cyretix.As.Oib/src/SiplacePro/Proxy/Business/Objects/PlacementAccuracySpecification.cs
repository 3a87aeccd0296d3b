using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyBizTypes  = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyArch      = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataBiz        = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ContractService= Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;



namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{   
    [Serializable]
    public sealed class PlacementAccuracySpecification : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Required precision class has no initializer, so it starts at the enum's zero value until
        /// LoadData or a notification sets it.
        /// </summary>
        private ProxyBizTypes.PrecisionClass _fieldRequiredPrecisionClass;

        // This member function is the handler for the deserialization event. This member function
        // is automatically invoked by the .Net Framework when this object is deserialized.
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
			// Register the session.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

			// Add object into session cache so that the same object doesn't get deserialized more than once
			if (_session != null && IsResourceObject)
			{
				// Only resource objects go into the static cache, so a second deserialization of
				// the same OID can reuse this instance. The session must be set on the line above
				// first, because _session is read here.
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
            
			// Tells the children objects to set their parent references.
			// If this object has non-serialized child objects, set them now
			SetParentsAfterDeserialization();
        }
	
        /// <summary>
        /// 25 matches the DefaultValue attribute on PositionAccuracy. Keep the two equal, or a
        /// fresh in-memory object will disagree with its own declared default.
        /// </summary>
        private Int32 _fieldPositionAccuracy = 25;
        /// <summary>
        /// Sigma_3 matches the DefaultValue attribute on StandardDeviation.
        /// </summary>
        private ProxyBizTypes.StandardDeviationClass _fieldStandardDeviation = ProxyBizTypes.StandardDeviationClass.Sigma_3;
		
		#region Ctors (6 total: 2 public, 4 internal/private)

		/// <summary>
		/// This constructor called from the client to get an object.
		/// So it will call data access layer to get the obth and load the fields.
		/// This constructor also adds the object to the object cache.
		/// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementAccuracySpecification(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacementAccuracySpecification()		
        {
			// This constructor uses whatever SessionInstance the base default constructor
			// supplies. That is why it is tied to a single adapter.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification()");

			// retryCount is passed by ref to the helper methods, and they advance it. The loop
			// ends once it reaches MaxNumberOfRetryAttempts.
			int retryCount = 0;
			// The lock is held for the whole retry sequence, including every server round trip.
			// Other callers locking on LockObject wait until all retries finish.
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try 
					{
						// While the service is known to be down, and the session is not still
						// initializing, the loop probes liveness instead of calling the channel.
						// Each probe goes through ForceCheckAlive and counts against the retry
						// budget.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// something really bad has happened and we know about it well before the next exception occurs...
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							// Create runs on the server and returns the new object's data
							// contract. LoadData then sets the OID and registers the object in the
							// cache.
							LoadData(GetChannel().Create());
							// A successful call marks the service alive again, so later calls skip
							// the liveness probe.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						// Communication and socket failures both count as retryable and loop
						// again. Any other exception, such as a failure inside LoadData, is logged
						// and rethrown without retry.
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PlacementAccuracySpecification(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// This constructor called from the client to get an object.
		/// So it will call data access layer to get the obth and load the fields.
		/// This constructor also adds the object to the object cache.
		/// </summary>
		/// <param name="session">This session (connection point) object.</param>
		public PlacementAccuracySpecification(ProxyArch.Objects.Session session)
			: base (session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification()");

			// The retry rules are the same as in the parameterless constructor, but the caller's
			// session is used through the base constructor.
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// something really bad has happened and we know about it well before the next exception occurs...
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PlacementAccuracySpecification(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	
		/// <summary>
		/// Constructor to recreate a persisted object.
		/// </summary>
		/// <param name="data">Populated data contract of the object</param>
		/// <param name="parent">Parent of this object.</param>
		/// <param name="session">This session (connection point) object.</param>
		internal PlacementAccuracySpecification(DataBiz.PlacementAccuracySpecification data, IObject parent, Session session)
			: base (session)
		{
			// The parent is set before LoadData. Loading, and the cache registration that follows,
			// rely on the parent relationship already being in place.
			SetParent(parent, true, true);
			LoadData(data);
			
			// Sub-object caching happens only after LoadData has assigned the OID, so the cache
			// entry is keyed by the loaded OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor to recreate a persisted object.
		/// </summary>
		/// <param name="data">Populated data contract of the object</param>
		/// <param name="parent">Parent of this object.</param>
		/// <param name="aid">Association Id.</param>
		/// <param name="session">This session (connection point) object.</param>
		internal PlacementAccuracySpecification(DataBiz.PlacementAccuracySpecification data, IObject parent, AssociationId aid, Session session)
			: base (session)
		{
		 	// This SetParent call passes false as its second argument, unlike the constructor
		 	// without an association id. _aid is assigned only after LoadData.
		 	SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			// The parent's sub-object cache is updated after the association id is stored.
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// This constructor called when proxy receives a createSubobject notification.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="notificationCreate">Notification create sub object data.</param>
        /// <param name="session">This session (connection point) object.</param>
        internal PlacementAccuracySpecification(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base (session, notificationCreate)
        {
            // The object type must be set before the update packets are applied, because the
            // packets are dispatched by PropertyId.
            SetParent(parent, false, true);
		    UpdateObjectType(ObjectType.PlacementAccuracySpecification);
		
            // A create notification may arrive without update packets. In that case the fields
            // keep their initializer values, 25 and Sigma_3.
            if (notificationCreate.NotificationUpdate != null)
            {
	            // Each packet goes through SetVersionAndUpdate, so the packet's version is
	            // recorded together with the value.
	            ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // We already have all the information we need.  
            // Tell IsLoaded so if we reload ourselves, we can simply return.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Constructor to create a new non-server in-memory object.
		/// </summary>
		/// <param name="parent">Parent object.</param>
		/// <param name="aid">Association Id.</param>
		/// <param name="session">This session (connection point) object.</param>
		internal PlacementAccuracySpecification(IObject parent, AssociationId aid, Session session)
			: base (session)
		{
		 	// This object is created purely in memory. No server call is made here, and the fields
		 	// keep their initializer defaults.
		 	SetParent(parent, false, true);
		 	UpdateObjectType(ObjectType.PlacementAccuracySpecification);
			_aid = aid;

            // We already have all the information we need.  
            // Tell IsLoaded so if we reload ourselves, we can simply return.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
		}

		#endregion ctor

        /// <summary>
        /// Helper to transfer value from DataBiz.PlacementAccuracySpecification to ProxyBiz.PlacementAccuracySpecification.
        /// </summary>
        /// <param name="data">Data contract object of type:  DataBiz.PlacementAccuracySpecification</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Any contract that is not a PlacementAccuracySpecification, including null, is
            // ignored without error.
            DataBiz.PlacementAccuracySpecification dtPlacementAccuracySpecification = data as DataBiz.PlacementAccuracySpecification;
			if (dtPlacementAccuracySpecification != null)
            {
                LoadData(dtPlacementAccuracySpecification);
            }
        }

        /// <summary>
		/// Load the object attributes from the data contract.
		/// </summary>
		/// <param name="data">Populated data contract of the object</param>
		internal void LoadData(DataBiz.PlacementAccuracySpecification data)
		{
			// LoadData can be reached from constructors, Reload and LoadDataFromBase. The lock
			// serialises these against the property setters.
			lock (LockObject)
			{
                // load list returns a list of objs
                //if this is a representation of an existing obj return to not overwrite
                if (IsLoaded && IsResourceObject)
                {
                    // An already loaded resource object is a shared cached instance. Reloading it
                    // from a list result would overwrite values that other holders see, so it
                    // returns unchanged.
                    return;
                }

				Logger.DoLog("Loading PlacementAccuracySpecification with OID: {0}", data.OID_Long);
				// IsLoaded is cleared for the duration of the load. A re-entrant load triggered by
				// base.LoadData or OnLoadDataComplete then does not take the early return above.
				IsLoaded = false; // to handle recursion
                // We have a new oid, so we have mapped the existing oid to a new one.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID that appears in MapOids is replaced by its mapped OID. This
					// also rewrites the caller's data contract. A negative OID with no mapping is
					// kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be set before base.LoadData and the cache additions, since both use
				// OID_Long.
				SetOid(data.OID_Long);
                
				// Load base data
				base.LoadData(data);
				// The object is added to the newly-created cache on every load, whether or not it
				// is a resource object.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldPositionAccuracy = data.PositionAccuracy;
                // The integer-to-enum casts do not validate the value. An unknown integer from the
                // server is stored as an undefined enum member.
                _fieldStandardDeviation = (ProxyBizTypes.StandardDeviationClass)data.StandardDeviation_Int;
                _fieldRequiredPrecisionClass = (ProxyBizTypes.PrecisionClass)data.RequiredPrecisionClass_Int;

				//caching object cache for server object
				if (IsResourceObject)
				{
					// Update session permanent cache 
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				// The object type is set after the field values and before OnLoadDataComplete, so
				// the completion hook sees the correct type.
				UpdateObjectType(ObjectType.PlacementAccuracySpecification);
				
				OnLoadDataComplete(data);
				
				// IsLoaded is set last. If anything above throws, the object stays marked as not
				// loaded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// This method refreshes the properties of this instance with latest values from
		/// the adapter.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification.Reload()");

			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// something really bad has happened and we know about it well before the next exception occurs...
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							// Reload identifies the object by its own OID, its parent's OID and
							// the server object id. All three must be set, so this only works
							// after a load has assigned them.
							DataBiz.PlacementAccuracySpecification dt = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							// If this is a loaded resource object, LoadData returns early and the
							// fetched values are discarded.
							LoadData(dt);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PlacementAccuracySpecification.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

        #region Properties (3)

        /// <summary>
        /// The set method of the property to change a value. This modifies a server object.
        /// The get method of the property for to retrieve the value 
        /// </summary>
        [RangeValue(1, 1000)]
        [System.ComponentModel.DefaultValue(25)]
        [Documentation(@"Accuracy in position which a placed component of this shape must reach. Unit: [Micro Meters].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 PositionAccuracy
        {
            // The getter reads the cached field without locking and without a server call.
            get
            {   
                return _fieldPositionAccuracy;
            }            
        
            // The setter has no range check for the 1 to 1000 bound declared in RangeValue.
            set
            {
                // Return if the value is same as current value
                if (_fieldPositionAccuracy.Equals(value))
                {
                    // An unchanged value returns before any transaction or server call, so no
                    // rollback entry is recorded for it.
                    return;
                }
                
                // Always use transaction scope when performing update operation to make sure RollbackManager works correctly.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // The transaction scope wraps the whole retry loop. If an exception escapes,
                    // Commit is skipped and the scope is disposed without committing.
                    int retryCount = 0;
                    // The server is updated first, then the old value is recorded for rollback,
                    // then the field changes. If the server call throws, nothing is recorded and
                    // the field stays as it was.
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // something really bad has happened and we know about it well before the next exception occurs...
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // Call data access layer object function
							        GetChannel().set_PositionAccuracy_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							        // Mark the attribute to be Rollbacked.
							        RollbackManager.Set(_fieldPositionAccuracy, PropertyId.PlacementAccuracySpecification_PositionAccuracy, this);
							        // Modify the temporary attribute.
							        _fieldPositionAccuracy = value;
							        // break only leaves the retry loop. Commit below still runs
							        // for this transaction.
							        SessionInstance.IsServiceAlive = true;
							        break;
                                }
                            }
						    catch (CommunicationException ex)
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						    }
						    catch (SocketException ex)
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						    }
						    catch (Exception ex)
						    {
							    Logger.DoLog("PlacementAccuracySpecification:int PositionAccuracy: Got exception!", Logger.LogLevel.Error, ex);
							    // Failures other than communication or socket errors abort the
							    // setter before Commit, so no rollback entry from this call
							    // remains recorded.
							    throw;
						    }
                        }
                    }
        
					// If this is a scoped transaction, need to tell it that everything is okay.
					scope.Commit();
                }			
            }            
        }
        /// <summary>
        /// The set method of the property to change a value. This modifies a server object.
        /// The get method of the property for to retrieve the value 
        /// </summary>
        [DefaultValue(ProxyBizTypes.StandardDeviationClass.Sigma_3)]
        [Documentation(@"The standard deviation of the position accuracy which must be reached.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.StandardDeviationClass StandardDeviation
        {
            // The getter returns the cached value without locking.
            get
            {   
                return _fieldStandardDeviation;
            }            
        
            // The enum goes to the server as its Int32 value. Keep the enum numbering in step with
            // the server contract.
            set
            {
                // Return if the value is same as current value
                if (_fieldStandardDeviation.Equals(value))
                {
                    // Equal values skip the transaction entirely.
                    return;
                }
                
                // Always use transaction scope when performing update operation to make sure RollbackManager works correctly.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Same ordering as PositionAccuracy: server call, then rollback record, then
                    // field change.
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // something really bad has happened and we know about it well before the next exception occurs...
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // Call data access layer object function
							        GetChannel().set_StandardDeviation_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
							        // Mark the attribute to be Rollbacked.
							        RollbackManager.Set(_fieldStandardDeviation, PropertyId.PlacementAccuracySpecification_StandardDeviation, this);
							        // Modify the temporary attribute.
							        _fieldStandardDeviation = value;
							        SessionInstance.IsServiceAlive = true;
							        // Leaves the retry loop only. The scope still commits.
							        break;
                                }
                            }
						    catch (CommunicationException ex)
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						    }
						    catch (SocketException ex)
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						    }
						    catch (Exception ex)
						    {
							    Logger.DoLog("PlacementAccuracySpecification:ProxyBizTypes.StandardDeviationClass StandardDeviation: Got exception!", Logger.LogLevel.Error, ex);
							    throw;
						    }
                        }
                    }
        
					// If this is a scoped transaction, need to tell it that everything is okay.
					scope.Commit();
                }			
            }            
        }
        /// <summary>
        /// The set method of the property to change a value. This modifies a server object.
        /// The get method of the property for to retrieve the value 
        /// </summary>
        [DefaultValue(ProxyBizTypes.PrecisionClass.Undefined)]
        [Documentation(@"Determines if components of this shape need to be handled by a special process, due to accuracy and precision reasons.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public ProxyBizTypes.PrecisionClass RequiredPrecisionClass
        {
            // The getter returns the cached value without locking.
            get
            {   
                return _fieldRequiredPrecisionClass;
            }            
        
            // The enum is sent to the server as its Int32 value.
            set
            {
                // Return if the value is same as current value
                if (_fieldRequiredPrecisionClass.Equals(value))
                {
                    // Equal values skip the transaction entirely.
                    return;
                }
                
                // Always use transaction scope when performing update operation to make sure RollbackManager works correctly.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Same ordering as PositionAccuracy: server call, then rollback record, then
                    // field change.
                    int retryCount = 0;
                    lock (LockObject)
                    {
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    // something really bad has happened and we know about it well before the next exception occurs...
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                }
                                else
                                {
                                    // Call data access layer object function
							        GetChannel().set_RequiredPrecisionClass_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
							        // Mark the attribute to be Rollbacked.
							        RollbackManager.Set(_fieldRequiredPrecisionClass, PropertyId.PlacementAccuracySpecification_RequiredPrecisionClass, this);
							        // Modify the temporary attribute.
							        _fieldRequiredPrecisionClass = value;
							        SessionInstance.IsServiceAlive = true;
							        // Leaves the retry loop only. The scope still commits.
							        break;
                                }
                            }
						    catch (CommunicationException ex)
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						    }
						    catch (SocketException ex)
						    {
							    ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						    }
						    catch (Exception ex)
						    {
							    Logger.DoLog("PlacementAccuracySpecification:ProxyBizTypes.PrecisionClass RequiredPrecisionClass: Got exception!", Logger.LogLevel.Error, ex);
							    throw;
						    }
                        }
                    }
        
					// If this is a scoped transaction, need to tell it that everything is okay.
					scope.Commit();
                }			
            }            
        }

        #endregion Properties

        #region Methods (1 + Internal)

        /// <summary>
        /// This method is called when we change the parent object.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // This is called after the parent or association changes. The stored _aid is sent as
            // an Int32.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification.OnUpdatedAssociation()");

			// The retry rules are the same as in the constructors. A non-communication failure is
			// logged and rethrown.
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try 
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// something really bad has happened and we know about it well before the next exception occurs...
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("PlacementAccuracySpecification.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
        }

        private ContractService.IPlacementAccuracySpecification GetChannel()
        {
            // A channel is requested on every call, keyed by contract name and session. Nothing is
            // held in a field here, so a replaced channel is picked up on the next call.
            return SessionManager.GetChannel<ContractService.IPlacementAccuracySpecification>("IPlacementAccuracySpecification", SessionInstance);
        }

        /// <summary>
        /// Return the internal proxy communication object.
        /// </summary>
        /// <returns>Proxy object.</returns>
        object IProxy.GetProxy()
        {
            // The channel is exposed through the explicit interface only, so it is not visible on
            // the class's public surface.
            return GetChannel();
        }

        #endregion

        #region Notifications

        /// <summary>
		/// This method is called when we receive notifications from the server.
		/// It create a new child object under this object.
		/// </summary>
        /// <param name="notificationCreate">Notification create sub object data.</param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
            // The switch has no case of its own. Every create notification goes to the custom
            // handler, whatever its association id.
            Int32 nAssociationId = notificationCreate.AID_Int;
            switch ((AssociationId)nAssociationId)
            {
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
		}

		/// <summary>
		/// This method is called when we receive notifications from the server.
		/// It deletes a sub object under this object.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Child object identifier.</param>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
            // Deletion of child objects is left entirely to the custom handler, and its result is
            // returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This method is called when we receive notifications from the server.
        /// This method will cause the update notification to load itself (if it needs to).
        /// This method will then call either the OnCustomProcessUpdateNotification to process any custom properties.
        /// </summary>
        /// <param name="notificationUpdate">Notification update object</param>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. If several packets carry the same
            // property, SetVersionAndUpdate sees each of them in turn.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket data in notificationUpdate.Packets)
            {
                Int32 nNotificationVersion = data.Version;
                // Only the three known property ids are handled here. Any other id goes to the
                // custom handler.
                switch ((PropertyId)data.PropertyId_Int)
                {
                    case PropertyId.PlacementAccuracySpecification_PositionAccuracy:
						// The packet's NewValue is unboxed to Int32. A value of any other boxed
						// type throws InvalidCastException.
						SetVersionAndUpdate(PropertyId.PlacementAccuracySpecification_PositionAccuracy, nNotificationVersion, ref _fieldPositionAccuracy, (Int32)data.NewValue);
                        break;
                    case PropertyId.PlacementAccuracySpecification_StandardDeviation:
						// NewValue is cast straight to the enum. This works when the boxed value
						// is that enum type or its underlying integer type.
						SetVersionAndUpdate(PropertyId.PlacementAccuracySpecification_StandardDeviation, nNotificationVersion, ref _fieldStandardDeviation, (ProxyBizTypes.StandardDeviationClass)data.NewValue);
                        break;
                    case PropertyId.PlacementAccuracySpecification_RequiredPrecisionClass:
						SetVersionAndUpdate(PropertyId.PlacementAccuracySpecification_RequiredPrecisionClass, nNotificationVersion, ref _fieldRequiredPrecisionClass, (ProxyBizTypes.PrecisionClass)data.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(data);
                        break;
                }
            }
        }
        #endregion Notifications

        #region Find Methods

        /// <summary>
        /// Find a proxy object (including sub-objects) by OID.
        /// Restricted:  PlacementAccuracySpecification
        /// This method is type shelf.
        /// This method is overridden.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>THe object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening Int32 to Int64 is lossless. For example, OID 123 becomes 123L.
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Find a proxy object (including sub-objects) by OID.
        /// Restricted:  PlacementAccuracySpecification
        /// This method is type shelf.
        /// This method is overridden.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>The object found.</returns>
        public override IObject FindObject(Int64 nOid)
		{   
            IObject foundObject = null;

			// Only the start message depends on debug logging. The result message in finally is
			// logged on every call.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification[{1}]:FindObject({0})", nOid, OID_Long);

			try
			{
                // Invoke internal find method.
                foundObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PlacementAccuracySpecification.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                if (foundObject != null)
                {
                    // finally also runs when the search throws. In that case foundObject is still
                    // null, so the "did not find" message is logged before the exception
                    // propagates.
                    Logger.DoLog("PlacementAccuracySpecification[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacementAccuracySpecification[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// Find a proxy object (including sub-objects and the objects in association hierarchy) by OID.
        /// Restricted: PlacementAccuracySpecification
        /// This method is type shelf.
        /// This method is overridden.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>The object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Find a proxy object (including sub-objects and the objects in association hierarchy) by OID.
        /// Restricted: PlacementAccuracySpecification
        /// This method is type shelf.
        /// This method is overridden.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>The object found.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                // Invoke internal find method.
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("PlacementAccuracySpecification[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacementAccuracySpecification[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return foundObject;
        }

        #endregion Find Methods

        #region GetChildServerObjects/GetChildSubObjects Methods (0 + 2 Public and 2 Internal)

        /// <summary>
        /// Return a list of the child objects.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Level in hierarchy.</param>
        /// <param name="dictServerObjects">out - List of child server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
        // Only a null dictionary is rejected. An existing dictionary may already hold entries, and
        // they are kept.
        if (dictServerObjects == null)
        {
            throw new ArgumentNullException("dictServerObjects");
        }
    
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

        try
        {
            InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
            Logger.DoLog("PlacementAccuracySpecification.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            // The logged count covers the whole dictionary, including any entries it held before
            // this call.
            Logger.DoLog("PlacementAccuracySpecification[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }				
	}

        /// <summary>
        /// Return a list of the child objects.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="childObjects">out - List of child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list is rejected before any logging or searching.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
    
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Return the server object with the OID specified.
        /// This method is overridden.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id</param>
        /// <returns>Proxy object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Return the server object with the OID specified.
        /// This method is overridden.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id</param>
        /// <returns>Proxy object</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
		{
        IObject obj = null;

        if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

        try
        {
            // Call internal find method.
            obj = InternalFindServerObject(nServerObjectId);
        }
        catch (Exception ex)
        {
            Logger.DoLog("PlacementAccuracySpecification.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
        {
            if (obj != null)
            {
                Logger.DoLog("PlacementAccuracySpecification[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
            }
            else
            {
                Logger.DoLog("PlacementAccuracySpecification[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }

        return obj;
    }

        /// <summary>
        /// Find the object in the heap, then return whether or not it is anywhere in the association hierarchy.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>Whether or not the object referenced is in the heap.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Find the object in the heap, then return whether or not it is anywhere in the association hierarchy.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>Whether or not the object referenced is in the heap.</returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            bool bIsReferenced = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting PlacementAccuracySpecification[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                // Invoke internal find method.
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The result message is logged on every call. If the search throws, the logged
                // value is false.
                Logger.DoLog("PlacementAccuracySpecification[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
            }

            return bIsReferenced;
        }

        void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first undo property of the operation is applied. Any further entries in the
            // operation are ignored here.
            ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
            PropertyId id = undoProperty.Id;
            object oPreviousValue = undoProperty.Value;
            // Undo writes the fields directly and makes no server call. The server side is not
            // touched by this method.
            switch (id)
            {
		        case PropertyId.PlacementAccuracySpecification_PositionAccuracy:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id+ "] Value ] [" + _fieldPositionAccuracy + "] Orig Value = [" + oPreviousValue + "].", "Undo");
			        {
				        object oTmp = _fieldPositionAccuracy; 
				        // The stored previous value is unboxed to the exact field type. A boxed
				        // value of another type throws InvalidCastException.
				        _fieldPositionAccuracy = (Int32) oPreviousValue;
				        oPreviousValue = oTmp;
			        }
			        break;
		        case PropertyId.PlacementAccuracySpecification_StandardDeviation:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id+ "] Value ] [" + _fieldStandardDeviation + "] Orig Value = [" + oPreviousValue + "].", "Undo");
			        {
				        object oTmp = _fieldStandardDeviation; 
				        _fieldStandardDeviation = (ProxyBizTypes.StandardDeviationClass) oPreviousValue;
				        oPreviousValue = oTmp;
			        }
			        break;
		        case PropertyId.PlacementAccuracySpecification_RequiredPrecisionClass:
			        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id+ "] Value ] [" + _fieldRequiredPrecisionClass + "] Orig Value = [" + oPreviousValue + "].", "Undo");
			        {
				        object oTmp = _fieldRequiredPrecisionClass; 
				        _fieldRequiredPrecisionClass = (ProxyBizTypes.PrecisionClass) oPreviousValue;
				        oPreviousValue = oTmp;
			        }
			        break;
                default:
                    // Property ids not owned by this class are passed to the custom undo handler,
                    // along with their stored value.
                    OnCustomUndo(id, oPreviousValue);
                    break;
            }
        }

        /// <summary>
        /// Find a proxy object (including sub-objects) by OID and optionally perform an action.
        /// Restricted:  PlacementAccuracySpecification.
        /// This method is overridden.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>The object found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Find a proxy object (including sub-objects) by OID and optionally perform an action.
		/// Restricted:  PlacementAccuracySpecification.
		/// This method is overridden.
		/// </summary>
		/// <param name="nOid">Find object with this OID.</param>
		/// <returns>The object found.</returns>
		public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID is returned before any sub-objects are
                // searched.
                if (OID_Long == nOid)
                {							
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// Find a proxy object (including sub-objects and the objects in association hierarchy) by OID and optionally perform an action.
		/// Restricted:  PlacementAccuracySpecification.
		/// This method is overridden.
		/// </summary>
		/// <param name="nOid">Find object with this OID.</param>
		/// <returns>The object found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
 		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Find a proxy object (including sub-objects and the objects in association hierarchy) by OID and optionally perform an action.
		/// Restricted:  PlacementAccuracySpecification.
		/// This method is overridden.
		/// </summary>
		/// <param name="nOid">Find object with this OID.</param>
		/// <returns>The object found.</returns>
		public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // As in InternalFindObject, this object's own OID wins before the deeper
                // association search runs.
                if (OID_Long == nOid)
                {							
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find the server object in the hierarchy with the OID given, and optionally perform an action.
        /// Restricted:  PlacementAccuracySpecification.
        /// This method is overridden.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id</param>
        /// <returns>Internal object</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Find the server object in the hierarchy with the OID given, and optionally perform an action.
        /// Restricted:  PlacementAccuracySpecification.
        /// This method is overridden.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id</param>
        /// <returns>Internal object</returns>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				// There is no self-check here, unlike the OID searches. Whether this object can
				// itself match a server object id is decided entirely by the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PlacementAccuracySpecification.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Return a list of the child server objects.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include loaded objects.</param>
        /// <param name="nHierarchyLevel">Level in hierarchy.</param>
        /// <param name="dictServerObjects">out - List of child server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Only the local copy of the level is incremented. For example, a call at level 0
			// passes level 1 to the hook for this object's children. This object itself is not
			// added to the dictionary.
			try
			{
				// Increment the level indicator in the hierarchy.
				nHierarchyLevel++;
				// Optionally, call the method to add the child's children.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("PlacementAccuracySpecification.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

        /// <summary>
        /// Return a list of the child objects.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="childObjects">out - List of child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // childObjects is used without a null check. The public GetChildSubObjects checks it
            // first.
            try 
            {
                // Always add this.
                childObjects.Add(this);
                // Optionally, call the method to add the child's children.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Find the object in the heap, then return whether or not it is anywhere in the association hierarchy.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>Whether or not the object referenced is in the heap.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Find the object in the heap, then return whether or not it is anywhere in the association hierarchy.
        /// This method is overridden.
        /// Restricted:  PlacementAccuracySpecification.
        /// </summary>
        /// <param name="nOid">Find object with this OID.</param>
        /// <returns>Whether or not the object referenced is in the heap.</returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID returns true without consulting the hook.
                if (OID_Long == nOid)
                {							
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacementAccuracySpecification.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		#endregion
    }
}
