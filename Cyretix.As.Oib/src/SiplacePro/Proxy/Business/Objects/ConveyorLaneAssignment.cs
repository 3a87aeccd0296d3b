namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ArchObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    
    /// <summary>
    /// A ConveyorLaneAssignment defines the assignment of a device lane to a section lane related to the Line.
    /// </summary>
    [Serializable]
    public sealed partial class ConveyorLaneAssignment : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Holds the device lane id pushed to or received from the server; changed only through the
        /// property setter, update notifications, load and undo.
        /// </summary>
        private int _fieldDeviceLaneId;
        private int _fieldSectionLaneId;

        #region Constructor/Destructor

        /// <summary>
        /// Runs after the whole object graph is deserialized, so the session, cache and parent
        /// links can be restored here rather than in a constructor.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session field is not carried by serialization, so the initializing session must
            // be set before the cache or parents are touched.
            SetSessionInstance(ArchObjects.Session.InitializingSessionForDeserialization);
            
            // Add object to object cache, if it is a resource object.
            if (_session != null && IsResourceObject)
            {
                // Only resource objects go into the static cache, keyed by the long OID, so later
                // lookups for that OID return this instance.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            
            // Done last, after the session is set, so parent resolution can use the session.
            SetParentsAfterDeserialization();
        }
        
        
        
        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <exception cref="CommunicationException">Exception occurred trying to communicate with server.</exception>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorLaneAssignment" +
            "(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ConveyorLaneAssignment()
        {
            // Log Information added here by code generator";
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment()");
            }
            
			// Retry loop: a communication or socket error goes to HandleCommunicationError with
			// the counter by reference, and the loop ends either on success or once the counter
			// reaches MaxNumberOfRetryAttempts.
			int nRetryCounter = 0;
			lock (LockObject)
			{
				// If the counter is already at or above the limit, the body never runs and the
				// object stays unloaded without an exception.
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead and the session is not initializing,
						// only a liveness check runs this pass; the create call waits for a later
						// pass.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						else
						{
							//Use generated create method.
							LoadData(GetChannel().Create());
							// A successful call proves the link works, so the alive flag is
							// restored for other calls on this session.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					//Catch exceptions due to Ethernet disconnection.
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorLaneAssignment(): Got exception!", Logger.LogLevel.Error, ex);
                        // Any error other than a connection loss is rethrown at once and is not
                        // retried.
                        throw;
                    }
				}
			}
        }
        
        /// <summary>
        /// Session Constructor.
        /// </summary>
        /// <param name="session">The session object is required.</param>
        /// <exception cref="ArgumentException">Session instance is not specified.</exception>
        /// <exception cref="TimeoutException">Exception occurred trying to communicate with server.</exception>
        public ConveyorLaneAssignment(ArchObjects.Session session) 
                : base(session)
        {
            // Log Information added here by code generator";
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment()");
            }
            
			int nRetryCounter = 0;
			lock (LockObject)
			{
				// Same retry pattern as the default constructor, but bound to the given session;
				// running out of attempts leaves the object unloaded and throws nothing.
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						else
						{
							//Use generated create method.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					//Catch exceptions due to Ethernet disconnection.
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorLaneAssignment(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
				}
			}
        }

        
        /// <summary>
        /// Called by proxy framework on Reliable Channel connection.
        /// </summary>
        internal ConveyorLaneAssignment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment data, IObject parent, ArchObjects.Session session)
                : base(session)
        {
            // The parent is set before LoadData so the object already sits in its hierarchy when
            // it is cached.
            SetParent(parent, true, true);
            LoadData(data);
            // Registered under the parent last, after the data and OID are loaded.
            AddToServerObjectSubObjectCache(parent);
        }

        
        /// <summary>
        /// Called by framework when an object is being ToMasked.
        /// </summary>
        internal ConveyorLaneAssignment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment data, IObject parent,
             AssociationId aid, ArchObjects.Session session)
                : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // Assigned after LoadData so the association id is kept for this instance whatever the
            // load does.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Called by framework when an object is being ToMasked as a result of a receiving a CreateSubObject notification.
        /// </summary>
        internal ConveyorLaneAssignment(IObject parent,                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ArchObjects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // No data contract is loaded here, so the object type is set explicitly; the values
            // come only from the optional update packet.
            UpdateObjectType(ObjectType.ConveyorLaneAssignment);

            // The update part of the notification is optional; without it the lane ids stay at
            // their defaults of 0.
            if (notificationCreate.NotificationUpdate != null) ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            
            // Marked loaded only after the notification values are applied.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Called by framework when an object is being ToMasked as a result of a receiving a CreateSubObject notification.
        /// </summary>
        internal ConveyorLaneAssignment(IObject parent, AssociationId aid, ArchObjects.Session session)
                : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ConveyorLaneAssignment);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Called by framework when an object is being ToMasked.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored and nothing is loaded.
            var dataWorkPiece = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment;
            if (dataWorkPiece != null) LoadData(dataWorkPiece);
        }
        
        /// <summary>
        /// Called by framework when an object is being ToMasked as a result of a query.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment data)
        {
            // Everything below runs under the lock so readers never see a half-loaded object.
            lock (LockObject)
            {
                //Ensure do not replace live, server pointing, object.
                if (IsLoaded == true && IsResourceObject) return;

                Logger.DoLog("Loading ConveyorLaneAssignment with OID: {0}", data.OID_Long);

                // Cleared during the load so the object reads as unloaded until every field is set
                // again.
                IsLoaded = false;

            // A negative OID found in MapOids is replaced by its mapped value before use, so the
            // object is cached under the mapped id. For example, if -5 maps to 1200, the object
            // takes OID 1200.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) data.OID_Long = SessionInstance.MapOids[data.OID_Long];

            //Set object ID.
            SetOid(data.OID_Long);
            
            //Call base class load method.
            base.LoadData(data);

            //Note: This will only have impact once we receive new objects of this type from a server.
            SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

            //Update members from data.
			
            //Init Value field.
            _fieldDeviceLaneId = data.DeviceLaneId;
            //Init Value field.
            _fieldSectionLaneId = data.SectionLaneId;


            // Resource objects also go into the static cache; this is what makes the early return
            // at the top of later loads apply.
            if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
            
            //Set Object Type for property.
            UpdateObjectType(ObjectType.ConveyorLaneAssignment);

            // The completion hook runs before IsLoaded is set, so it still sees the object as not
            // yet loaded.
            OnLoadDataComplete(data);
            IsLoaded = true;

            }
        }

        /// <summary>
        /// Reload properties marked as session dependent.
        /// </summary>
        /// <exception cref="TimeoutException">Exception occurred trying to communicate with server.</exception>
        public override void Reload()
        {
            // Log Information added here by code generator"
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment.Reload()");
            }
            
			// Fetches fresh data by OID, parent and server object id, then reloads it with
			// LoadData; a loaded resource object keeps its current values because of the guard in
			// LoadData.
			int nRetryCounter = 0;
			lock (LockObject)
			{
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						else
						{
							//Use generated reload method.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					//Catch exceptions due to Ethernet disconnection.
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorLaneAssignment.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
				}
			}
        }
        
        #endregion

        #region Properties
        
        /// <summary>
        /// Lane Id of the device
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("Lane Id of the device")]
        public int DeviceLaneId
        {
            get
            {
                return _fieldDeviceLaneId;
            }
        
            set
            {
                //Do nothing if property did not change.
                if (_fieldDeviceLaneId.Equals(value)) return;
               
                // The server call, the undo record and the field update all happen inside one
                // transaction, which is committed only after the retry loop ends.
                using (var transaction = new TransactionScope(SessionInstance))
                {
					int nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
					                int ConveyorLaneAssignment_DeviceLaneId = value;
									//Use generated proxy class to update property.
		                        	GetChannel().set_DeviceLaneId_Long(OID_Long, ParentId_Long, ServerObjectId, ConveyorLaneAssignment_DeviceLaneId);
									// The old value is recorded for undo only after the server
									// accepted the change, so a failed call leaves no undo entry.
									RollbackManager.Set(_fieldDeviceLaneId, PropertyId.ConveyorLaneAssignment_DeviceLaneId, this);
								    // The local field changes only after the server call succeeds;
								    // on a communication failure it keeps the old value.
								    _fieldDeviceLaneId = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							//Catch exceptions due to Ethernet disconnection.
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
							}
				            catch (Exception ex)
				            {
				                Logger.DoLog("ConveyorLaneAssignment:int DeviceLaneId: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
						}
					}
                    // Commit is reached even when every retry failed, so the transaction can be
                    // committed with no change made.
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// The id of the lane in the section, where the device lane is assigned to.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Documentation("The id of the lane in the section, where the device lane is assigned to.")]
        public int SectionLaneId
        {
            get
            {
                return _fieldSectionLaneId;
            }
        
            set
            {
                //Do nothing if property did not change.
                if (_fieldSectionLaneId.Equals(value)) return;
               
                // Same transaction and retry pattern as DeviceLaneId: server first, then the undo
                // record, then the local field.
                using (var transaction = new TransactionScope(SessionInstance))
                {
					int nRetryCounter = 0;
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
					                int ConveyorLaneAssignment_SectionLaneId = value;
									//Use generated proxy class to update property.
		                        	GetChannel().set_SectionLaneId_Long(OID_Long, ParentId_Long, ServerObjectId, ConveyorLaneAssignment_SectionLaneId);
									// Undo records the value that was there before the server
									// accepted the change.
									RollbackManager.Set(_fieldSectionLaneId, PropertyId.ConveyorLaneAssignment_SectionLaneId, this);
								    _fieldSectionLaneId = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							//Catch exceptions due to Ethernet disconnection.
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
							}
				            catch (Exception ex)
				            {
				                Logger.DoLog("ConveyorLaneAssignment:int SectionLaneId: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
						}
					}
                    transaction.Commit();
                }
            }
        }
        
        /// <summary>
        /// Accessor for the Property: ParentLineDevice.
        /// Returns the Object that contains this Object. This is an optional Relation. 
        /// </summary>
        /// <value>Upon success returns the related Object, may return a null value if the relation is not set.</value>
        /// <exception cref="TimeoutException">Exception occurred trying to communicate with server.</exception>
        [Model(false)]
        public LineDevice ParentLineDevice
        {
            get
            {
                //Define local backing value.
	            LineDevice lValue = null;

                //Retrieve the instance that the property is attached to.
	            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice lValueData = null;

                //Get current server instance from the server.
				int nRetryCounter = 0;
				// With no session nothing is fetched and the getter returns null.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
								else
								{
					                //Use generated proxy class to pull property data.
					                lValueData = GetChannel().get_ParentLineDeviceNi_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							//Catch exceptions due to Ethernet disconnection.
							catch (System.ServiceModel.CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
							}
				            catch (Exception ex)
				            {
				                Logger.DoLog("ConveyorLaneAssignment:ProxyBiz.LineDevice ParentLineDevice: Got exception!", Logger.LogLevel.Error, ex);
				                throw;
				            }
						}
					}
				}
            //Convert Data Instance to Proxy Instance.
            if (lValueData != null) lValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LineDevice, LineDevice>(SessionInstance, lValueData, this, true);

	            return lValue;
            }
        }
        
        /// <summary>
        /// Called by framework when we want to send an update notification to our reliable channel client about our association between our object and another object.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Log Information added here by code generator";
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment.OnUpdatedAssociation()");
            }
            
			int nRetryCounter = 0;
			lock (LockObject)
			{
				while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
						else
						{
							//Use generated associationChanged method.
					        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					//Catch exceptions due to Ethernet disconnection.
					catch (System.ServiceModel.CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, exception, SessionInstance);
					}
                    catch (Exception ex)
                    {
                        Logger.DoLog("ConveyorLaneAssignment.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
				}
			}
        }
        #endregion

        #region Methods

        /// <summary>
        /// Get the WCF channel interface to the server.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorLaneAssignment GetChannel()
        {
            //Use helper method to get the WCF channel.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorLaneAssignment>("IConveyorLaneAssignment", SessionInstance);
        }
        
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            //Local hook to support custom handling of notification.
             OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            //Pass down to Contained members.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        
        
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {         
            //Handle update notifications for the properties.
            foreach (var packet in notificationUpdate.Packets)
            {           
                // Each packet carries its own version, which SetVersionAndUpdate takes along with
                // the new value.
                var nVersion = packet.Version;
                
                //Switch to process notification types that are specific to our class ConveyorLaneAssignment.
                switch ((PropertyId)packet.PropertyId_Int)
                {
                
                    case PropertyId.ConveyorLaneAssignment_DeviceLaneId:
                        {
                            // The packet value is cast straight to int; a packet with a non-int
                            // value for this property throws InvalidCastException.
                            var newValue = (int)packet.NewValue;
                            this.SetVersionAndUpdate(PropertyId.ConveyorLaneAssignment_DeviceLaneId, nVersion, ref _fieldDeviceLaneId, newValue);
                            break;
                        }
                
                    case PropertyId.ConveyorLaneAssignment_SectionLaneId:
                        {
                            var newValue = (int)packet.NewValue;
                            this.SetVersionAndUpdate(PropertyId.ConveyorLaneAssignment_SectionLaneId, nVersion, ref _fieldSectionLaneId, newValue);
                            break;
                        }                
        
                    default:
                        // Property ids not owned by this class go to the custom hook so extensions
                        // can handle them.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }   
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns the this pointer on the proxy object that has the ServerObjectId that matches nServerObjectId.
        /// If given id does not map to any object that is hierarchically below this object in the current proxy object
        /// cache, null is returned.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns the this pointer on the proxy object that has the ServerObjectId that matches nServerObjectId.
        /// If given id does not map to any object that is hierarchically below this object in the current proxy object
        /// cache, null is returned.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject pObject = null;
            
            //Log Information added here by code generator.
            if (Logger.IsDebugEnabled)
            {
                // The start message is logged only at debug level, but the result in the finally
                // block is always logged.
                Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:FindObject({0})", nOid, OID_Long);
            }
            
            try
            {
                pObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs on the exception path too, so a failed search is also logged as "did
                // not find".
                if (pObject != null)
                {
                    Logger.DoLog("ConveyorLaneAssignment[{2}].FindObject({0}) found object type: {1}", nOid, pObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorLaneAssignment[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            
            return pObject;
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns the this pointer on the proxy object that has the ServerObjectId that matches nServerObjectId.
        /// If given id does not map to any object that is hierarchically below this object in the current proxy object
        /// cache, null is returned.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns the this pointer on the proxy object that has the ServerObjectId that matches nServerObjectId.
        /// If given id does not map to any object that is hierarchically below this object in the current proxy object
        /// cache, null is returned.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject pObject = null;
            
            //Log Information added here by code generator.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            
            try
            {
                pObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pObject != null)
                {
                    Logger.DoLog("ConveyorLaneAssignment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, pObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorLaneAssignment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            
            return pObject;
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Get all child Server Objects of the current object, as a list. Objects are required to be fully
        /// loaded, if bOnlyIncludeLoaded is not set. Otherwise only loaded objects are included in the list.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            //Check input parameters.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
        
            //Log Information added here by code generator.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary count after the walk, including entries that were already
                // there before the call.
                Logger.DoLog("ConveyorLaneAssignment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns all child subobjects contained within proxy object in A list.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            //Check input parameters.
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
                Logger.DoLog("ConveyorLaneAssignment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns the this pointer on the proxy object that has the ServerObjectId that matches nServerObjectId.
        /// If given id does not map to any object that is hierarchically below this object in the current proxy object
        /// cache, null is returned.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Returns the this pointer on the proxy object that has the ServerObjectId that matches nServerObjectId.
        /// If given id does not map to any object that is hierarchically below this object in the current proxy object
        /// cache, null is returned.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject pObject = null;
            
            //Log Information added here by code generator.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            
            try
            {
                pObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (pObject != null)
                {
                    Logger.DoLog("ConveyorLaneAssignment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, pObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ConveyorLaneAssignment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }       
            
            return pObject;
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Determines if given object is used in hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Implements a method with the same name on all proxy objects.
        /// Determines if given object is used in hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bIsReferenced = false;
            
            //Log Information added here by code generator.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            
            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("ConveyorLaneAssignment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
            }
            return bIsReferenced;
        }
        
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied; any further entries are
            // ignored.
            UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            object value = prop.Value;
            
            switch (id)
            {               
                case PropertyId.ConveyorLaneAssignment_DeviceLaneId:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id +
                        "] Value ] [" + _fieldDeviceLaneId + "] Orig Value = [" + value + "].", "Undo");
                    
                    // After the swap, value holds the current field value and the field holds the
                    // recorded one, but value is not used afterwards.
                    object swap = this._fieldDeviceLaneId;
                    _fieldDeviceLaneId = (int)value;
                    value = swap;
                    break;
                }               
                
                case PropertyId.ConveyorLaneAssignment_SectionLaneId:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id +
                        "] Value ] [" + _fieldSectionLaneId + "] Orig Value = [" + value + "].", "Undo");
                    
                    object swap = this._fieldSectionLaneId;
                    _fieldSectionLaneId = (int)value;
                    value = swap;
                    break;
                }     
                 
                default:
                    // Properties not handled here are passed to the custom undo hook.
                    value = OnCustomUndo(id, value);
                    break;
            }
        }
        
        /// <summary>
        /// Runs the Find method against back pointers, if any exist. If not, then returns this pointer.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Runs the Find method against back pointers, if any exist. If not, then returns this pointer.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {       
		        try
		        {
		            // A match on this object's own OID ends the search before the extension hook
		            // runs.
		            if (OID_Long == nOid)
		            {
		                return this;
		            }
		            
		            //Call Extended version in extended class to continue searching references.
		            return OnInternalFindObject(nOid);
		
		        }
				catch (Exception ex)
				{
		            Logger.DoLog("ConveyorLaneAssignment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
				}
        }
        
        /// <summary>
        /// Runs the FindDeep method against back pointers, if any exist. If not, then returns this pointer.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Runs the FindDeep method against back pointers, if any exist. If not, then returns this pointer.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {       
        	    try
        	    {
		            if (OID_Long == nOid)
		            {
		                return this;
		            }
		            
		            //Call Extended version in extended class to continue searching references.
		            return OnInternalFindObjectDeep(nOid);
        	    }
                catch (Exception ex)
                {
		            Logger.DoLog("ConveyorLaneAssignment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
                }
        }
               
        /// <summary>
        /// Runs the FindObject method against back pointers, if any exist. If not, then returns this pointer.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
               
        /// <summary>
        /// Runs the FindObject method against back pointers, if any exist. If not, then returns this pointer.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
        	    try
        	    {
		            //Call Extended version in extended class to continue searching references.
		            return OnInternalFindServerObject(nServerObjectId);
        	    }
                catch (Exception ex)
                {
		            Logger.DoLog("ConveyorLaneAssignment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
                }
        }
        
        /// <summary>
        /// Continues the get child server objects on to the back pointers, if any exist.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
                try
                {
					//increment my level indicator.
					nHierarchyLevel++;
					
					//Call Extended version in extended class to continue searching references.
                   OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
		            Logger.DoLog("ConveyorLaneAssignment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
		            throw;
                }
        }
        
        /// <summary>
        /// Method that continues the get child sub objects on to the any contained object pointers, if any exist.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so parents come before children in
                // the list.
                childObjects.Add(this);

                //Call Extended version in extended class to continue searching references.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
               
        /// <summary>
        /// Traverses back pointers looking for a match, if they exist.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
               
        /// <summary>
        /// Traverses back pointers looking for a match, if they exist.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // This object's own OID counts as referenced without consulting the extension
                // hook.
                if (OID_Long == nOid)
                {
                    //Was found match.
                    return true;
                }

                //Call Extended version in extended class to continue searching references.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}
