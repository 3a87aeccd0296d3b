using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using System.Net.Sockets;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataObj = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using DataNotif = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using ContractObj = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;




namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

	[Serializable()]
	public sealed class ParameterSetPinVerification
		: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		private int _fieldRate;

        #region " Serialization "
        /// <summary>
        /// The session has to be set before the cache check, because the cache registration below
        /// needs _session. Parents are restored last, after the object is reachable through the
        /// cache.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            
            SetParentsAfterDeserialization();
        }
		#endregion
        

		#region " Constructor(s) "
		/// <Summary>
		/// Creates a new ParameterSetPinVerification on the server and loads its default data.
		/// </Summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ParameterSetPinVerification(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ParameterSetPinVerification()
		{
			using (new Log4NetRuntimeContextScope("ParameterSetPinVerification()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification()");
				}

				//
				// Create first communication to Service is in the Constructor
				// to create an 'empty' (default) object.
				//
				// Do not modify the server's data when creating the default object!
				// 
				// ATTENTION! The default constructor is not supported for multiple adapter connections.
				// Please call constructor ParameterSetPinVerification(ProxyArch.Session session) instead!
				//

				int nCurrentRetryAttempt = 0;

				//
				// Single access synchronization
				//
				lock (LockObject)
				{
					// The retry bound is read from the session on each pass, so the number of
					// attempts follows the session setting.
					while (nCurrentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						
						//
						// Execute communication to Service here!
						//
						try
						{
							//
							// Check if the channel is alive
							//
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								//
								// Force connection to server, updates IsServiceAlive()
								//
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryAttempt);
								// Retry the Create call after the alive check instead of creating
								// on a dead channel.
								continue;
							}


							//
							// Execute Create on server
							//
							DataObj.ParameterSetPinVerification data = GetChannel().Create();

                            //
                            // If a proxy object of this DataObj.ParameterSetPinVerification already exists, we need to use that instance.
                            //
                            // Does not apply, as this is a case of new creation.
                            //

							//
							// Load object with new data
							//
							LoadData(data);


							//
							// Mark channel as alive
							//
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ParameterSetPinVerification(): Got exception!", Logger.LogLevel.Error, ex);
							// Errors that are not connection faults end the construction, and the
							// object is not created.
							throw;
						}
					} // while
				} //lock
			} // Log4NetRuntimeContextScope
		} // constructor


		/// <Summary>
		/// Creates a new ParameterSetPinVerification on the server of the given session and loads its default data.
		/// </Summary>
		public ParameterSetPinVerification(ProxyArch.Session session)
			: base(session)
		{
			using (new Log4NetRuntimeContextScope("ParameterSetPinVerification(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification()");
				}

				//
				// Create first communication to Service is in the Constructor
				// to create an 'empty' (default) object.
				//
				// Do not modify the server's data when creating the default object!
				// 

				int nCurrentRetryAttempt = 0;

				//
				// Single access synchronization
				//
				lock (LockObject)
				{
					while (nCurrentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						//
						// Execute communication to Service here!
						//
						try
						{
							//
							// Check if the channel is alive
							//
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								//
								// Force connection to server, updates IsServiceAlive()
								//
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryAttempt);
								continue;
							}


							//
							// Execute Create on server
							//
							DataObj.ParameterSetPinVerification data = GetChannel().Create();

                            //
                            // If a proxy object of this DataObj.ParameterSetPinVerification already exists, we need to use that instance.
                            //
                            // Does not apply, as this is a case of new creation.
                            //

							//
							// Load object with new data
							//
							LoadData(data);


							//
							// Mark channel as alive
							//
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ParameterSetPinVerification(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} //while
				} //lock
			} //Log4NetRuntimeContextScope
		}

		
		/// <Summary>
		/// Constructs a ParameterSetPinVerification with data loaded from server. Used when loading an existing object.
		/// </Summary>
		/// <param name="data">The loaded data object.</param>
		/// <param name="parent">The parent object of this simple object.</param>
		/// <param name="session">The session instance.</param>
		internal ParameterSetPinVerification(DataObj.ParameterSetPinVerification data, IObject parent, ProxyArch.Session session)
		: base(session)
		{
			// The parent is set before LoadData, and the cache entry is added after it, so the
			// sub-object cache receives this object with its loaded OID.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		} 
		

		/// <Summary>
		/// Constructs a ParameterSetPinVerification with data loaded from server. Used when loading an existing object.
		/// </Summary>
		/// <param name="data">The loaded data object.</param>
		/// <param name="parent">The parent object of this simple object.</param>
		/// <param name="aid">The association id.</param>
		/// <param name="session">The session instance.</param>
		internal ParameterSetPinVerification(DataObj.ParameterSetPinVerification data, IObject parent, AssociationId aid, ProxyArch.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is assigned after LoadData, so the loaded data cannot replace it.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		} 

		
		/// <Summary>
		/// Constructs a ParameterSetPinVerification with data from Create notification event. Used when a new object was created on server.
		/// </Summary>
		/// <param name="parent">The parent object of this simple object.</param>
		/// <param name="notificationCreate">The ParameterSetPinVerification data in DataNotif.NotificationCreateSubObject structure provided from server.</param>
		/// <param name="session">The session instance.</param>
		internal ParameterSetPinVerification(IObject parent, DataNotif.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
		: base(session, notificationCreate)
		{
			// This object is built from a create notification. The update data is applied before
			// IsLoaded turns true, and the object is added to the parent's cache only after that.
			SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetPinVerification);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		} 

		
		/// <Summary>
		/// Constructs a ParameterSetPinVerification with dummy data. Used when a countering notification event was received for an object unknown on client.
		/// </Summary>
		/// <param name="parent">The parent object of this simple object.</param>
		/// <param name="aid">The AssociationId obtained from Notification.</param>
		/// <param name="session">The session instance.</param>
		internal ParameterSetPinVerification(IObject parent,AssociationId aid, ProxyArch.Session session)
		: base(session)
		{
			// This placeholder carries only its type and association id, but it is marked loaded
			// so it is not fetched again.
			SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetPinVerification);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		} 
		#endregion

        #region " Load Methods "
        /// <summary>
        /// Data of any other type is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
        {
            DataObj.ParameterSetPinVerification pdata = data as DataObj.ParameterSetPinVerification;

            if (pdata != null)
            {
                LoadData(pdata);
            }
        }

        /// <summary>
        /// Loads server data into this proxy and registers it in the session cache. IsLoaded is
        /// false for the whole load and turns true only at the end, so readers of IsLoaded never
        /// see a half-filled object. A resource object that is already loaded is left untouched, so
        /// a second load cannot overwrite it.
        /// </summary>
        internal void LoadData(DataObj.ParameterSetPinVerification data)
        {
            //
            // Single access synchronization for Add and Update
            //
            lock (LockObject)
            {
                if (IsLoaded == true && IsResourceObject == true)
                    return;
               Logger.DoLog("Loading ParameterSetPinVerification with OID: {0}", data.OID_Long);

                IsLoaded = false;
                //
                // Handle mapping of old OID to new
                //
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                //
                // Set OID from loaded data
                //
				SetOid(data.OID_Long);

				//
				// Load base data
				//
				base.LoadData(data);

				//
				// Set ClientId in cache
				//
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				//
				// Load object's data
				//
			_fieldRate = data.Rate;
				// Resource objects are also registered under the static non-server cache, the same
				// one OnDeserialization fills, so both paths find the same instance.
				if(IsResourceObject == true)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				//
				// Set defaults and stuff
				//
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ParameterSetPinVerification);

				//
				// Trigger an DataLoaded Event
				//
				OnLoadDataComplete(data);

				//
				// We are done to load the data
				//
				IsLoaded = true;
			}
		}
		#endregion

		
		#region " Reload Method "
		/// <Summary>
		/// Reloads this object from server. Do not use unless you know what you are doing!
		/// </Summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification.Reload()");
				}

				int nCurrentRetryAttempt = 0;

				//
				// Single access synchronization for reload
				//
				lock (LockObject)
				{
					while (nCurrentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						//
						// Execute communication to Service here!
						//
						try
						{
							//
							// Check if the channel is alive
							//
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								//
								// Force connection to server, updates IsServiceAlive()
								//
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryAttempt);
								continue;
							}

							//
							// Execute server call to reload data
							//
							DataObj.ParameterSetPinVerification data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

							//
							// Load object with new data
							//

							LoadData(data);

							//
							// Mark channel as alive
							//
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ParameterSetPinVerification.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while
				} //lock
			} //Log4NetRuntimeContextScope
		}
		#endregion

		
		#region " Properties Get\Set "

		/// <summary>
		/// The allowed range is 0 to 10000 and the default is 0. The setter itself sends the value
		/// to the server without checking it against this range.
		/// </summary>
		[RangeValue(0,10000)]
		[System.ComponentModel.DefaultValue(0)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public int Rate
		{
			get
			{
				return _fieldRate;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int Rate"))
				{
					//
					// Set only if the new property is different from the old one
					//
					if (_fieldRate.Equals(value))
						return;

					// The server call, the rollback entry and the field write all run inside one
					// transaction scope, and Commit is reached only after the retry loop has left.
					// An exception from the loop skips Commit.
					using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
					{
						int nCurrentRetryAttempt = 0;

						//
						// Single access synchronization
						//
						lock (LockObject)
						{
							// Only the helpers change the counter, through ref, so the loop ends
							// only when they advance it to MaxNumberOfRetryAttempts or when a call
							// succeeds and breaks out.
							while (nCurrentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								//
								// Execute communication to Service here!
								//
								try
								{
									//
									// Check if the channel is alive
									//
									if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
									{
										//
										// Force connection to server, updates IsServiceAlive()
										//
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryAttempt);
										// After a forced alive check the same call is tried again
										// from the top instead of being sent on a channel that was
										// known to be down.
										continue;
									}

									//
									// Set property on server and save it
									// to rollback queue if it is a sub object
									//
									GetChannel().set_Rate_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded before the field is overwritten,
									// and only after the server accepted the new one. If
									// set_Rate_Long throws, neither the rollback queue nor
									// _fieldRate changes.
									RollbackManager.Set(_fieldRate, PropertyId.ParameterSetPinVerification_Rate, this);
									_fieldRate= value;

									//
									// Mark channel as alive
									//
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (CommunicationException ex)
								{
									// Connection faults are retried through the helper. Any other
									// exception below is logged and rethrown at once, with no
									// retry.
									ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
								}
								catch (SocketException ex)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ParameterSetPinVerification:int Rate: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}

						//
						// Commit changes on transaction scope
						//
						transactionScope.Commit();

					} //Transaction scope
				}
    		} // property set
		} // property

		#endregion

        #region " Asssociations "
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification.OnUpdatedAssociation()");
				}


				int nCurrentRetryAttempt = 0;

				//
				// Single access synchronization
				//
				lock (LockObject)
				{
					while (nCurrentRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						//
						// Execute communication to Service here!
						//
						try
						{
							//
							// Check if the channel is alive
							//
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								//
								// Force connection to server, updates IsServiceAlive()
								//
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryAttempt);
								continue;
							}

							//
							// Notify the server about the updated association
							//
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

							//
							// Mark channel as alive
							//
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ParameterSetPinVerification.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // while
				} //lock
			} //Log4NetRuntimeContextScope
		}
		#endregion

     
        #region "ContractObj"
		private ContractObj.IParameterSetPinVerification GetChannel()
		{
			// A new channel is looked up per call from the session, so every retry goes through
			// the session's current channel.
			return ProxyArch.SessionManager.GetChannel<ContractObj.IParameterSetPinVerification>("IParameterSetPinVerification", SessionInstance);
		}


		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region "Update Notification"

		internal override void ProcessCreateNotification(DataNotif.NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Each packet in the notification is applied on its own. Packets for Rate go through
		/// SetVersionAndUpdate together with the packet version. All other property ids go to the
		/// custom hook, so one notification can mix known and unknown properties.
		/// </summary>
		internal override void ProcessUpdateNotification(DataNotif.NotificationUpdate notificationUpdate)
		{
			foreach (DataNotif.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nNewVersion = updatePacket.Version;


				// A property id without a case here reaches the custom hook instead of being
				// dropped.
				switch (updatePacket.PropertyId_Int)
				{
				case 3770:
					// Rate
					SetVersionAndUpdate(PropertyId.ParameterSetPinVerification_Rate, nNewVersion, ref _fieldRate,(int) updatePacket.NewValue);
					break;
				default:
					OnCustomProcessUpdateNotification(updatePacket);
					break;
				}
			}
		}
		#endregion


		#region "Find Object(s)"
		/// <Summary>
		/// Finds an object in on this location in the hierarchy.
		/// </Summary>
		/// <param name="nOid">Object id of the searched object, known as OID or ServerObjectId.</param>
		/// <returns>The object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{			
			// Widening from int to long keeps every value, so the int overloads give the same
			// result as the long ones.
			return FindObject((long)nOid);
		}
		/// <Summary>
		/// Finds an object in on this location in the hierarchy.
		/// </Summary>
		/// <param name="nOid">Object id of the searched object, known as OID or ServerObjectId.</param>
		/// <returns>The object or null if not found.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject resultObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ParameterSetPinVerification[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				resultObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ParameterSetPinVerification.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			//
			// Track results
			//
			finally
			{
				if (resultObject != null)
				{
					Logger.DoLog("ParameterSetPinVerification[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
				} else 
				{
					Logger.DoLog("ParameterSetPinVerification[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return resultObject;
		}

		/// <Summary>
		/// Finds an object with in deep search.
		/// (Will also search within child objects of the children.)
		/// </Summary>
		/// <param name="nOid">Object id of the searched object, known as OID or ServerObjectId.</param>
		/// <returns>The object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <Summary>
		/// Finds an object with in deep search.
		/// (Will also search within child objects of the children.)
		/// </Summary>
		/// <param name="nOid">Object id of the searched object, known as OID or ServerObjectId.</param>
		/// <returns>The object or null if not found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject resultObject = null;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					resultObject = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ParameterSetPinVerification.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

				//
				// Track results
				//
				finally
				{
					if (resultObject != null)
					{
						Logger.DoLog("ParameterSetPinVerification[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
					} else 
					{
	                    Logger.DoLog("ParameterSetPinVerification[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}

				return resultObject;
			}
		}

		/// <Summary>
		/// Finds all server objects in hierarchy.
		/// </Summary>
		/// <param name="bOnlyIncludeLoaded">Requests values if true only of already loaded objects, if false all available value of all objects.</param>
		/// <param name="nHierarchyLevel">Serves as recursion guard. Start value is '0'.</param>
		/// <param name="dictServerObjects">The list of found objects so far.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// A null dictionary is rejected before logging, so the finally below never touches
				// null.
				if (dictServerObjects == null)
					throw new ArgumentNullException("dictServerObjects");

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ParameterSetPinVerification.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

				finally
				{
					// The finally block logs the count even when the search threw, so the count
					// then covers only the objects added before the failure.
					Logger.DoLog("ParameterSetPinVerification[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <Summary>
		/// Finds all sub objects in hierarchy.
		/// </Summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ParameterSetPinVerification.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <Summary>
		/// Gets object from server having the ServerObjectId passed as parameter. This searches the entire tree from the top.
		/// </Summary>
		/// <param name="nServerObjectId">Server Object Id or also known as object id (OID) of the instance we would like to get.</param>
		/// <remarks>The comparison is a database comparison, thus bypassing potential object comparison overloads. Custom server objects will not be found this way.</remarks>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <Summary>
		/// Gets object from server having the ServerObjectId passed as parameter. This searches the entire tree from the top.
		/// </Summary>
		/// <param name="nServerObjectId">Server Object Id or also known as object id (OID) of the instance we would like to get.</param>
		/// <remarks>The comparison is a database comparison, thus bypassing potential object comparison overloads. Custom server objects will not be found this way.</remarks>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject resultObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ParameterSetPinVerification[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				resultObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ParameterSetPinVerification.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}

			//
			// Track results
			//
			finally
			{
				if (resultObject != null)
				{
					Logger.DoLog("ParameterSetPinVerification[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, OID_Long);
				} else 
				{
					Logger.DoLog("ParameterSetPinVerification[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return resultObject;
		}

		/// <Summary>
		/// Returns true if the object is referenced in the hierarchy.
		/// </Summary>
		/// <param name="nOid">Object id to be searched by.</param>
		/// <returns>True if referenced in the list of objects or further down the hierarchy.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <Summary>
		/// Returns true if the object is referenced in the hierarchy.
		/// </Summary>
		/// <param name="nOid">Object id to be searched by.</param>
		/// <returns>True if referenced in the list of objects or further down the hierarchy.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool bIsReferenced = false;

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ParameterSetPinVerification[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					bIsReferenced = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ParameterSetPinVerification.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

				finally
				{
					Logger.DoLog("ParameterSetPinVerification[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
				}

				return bIsReferenced;
			}
		}
        #endregion

        #region " IUndo Members "
        /// <summary>
        /// Only the first property of the operation is used. Its stored value is cast to int, so a
        /// null or non-int value for Rate throws. Any other property id goes to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propertyId = prop.Id;

            object orgValue = prop.Value;
    
            if (propertyId == PropertyId.ParameterSetPinVerification_Rate)
            {
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + 
                    "] PropertyId [" + propertyId.ToString() +
                    "] Value ] [" + _fieldRate.ToString() + 
                    "] Orig Value = [" + (orgValue != null? orgValue.ToString() : null) + "].", "Undo");
                // The old and current values are swapped, so the field gets back the value
                // recorded before the change.
                object tmp = _fieldRate;
                _fieldRate = (int)orgValue;
                orgValue = tmp;
            }
            else
            {
                orgValue = OnCustomUndo(propertyId, orgValue);
            }
        }
        #endregion

        #region " Internal Methods "
        /// <Summary>
        /// Finds object with OID passed inside the child objects, one level down.
        /// </Summary>
        /// <param name="nOid">ObjectId of object to search for.</param>
        /// <returns>IObject - Child object found or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
			return InternalFindObject((long) nOid);
        }
        /// <Summary>
        /// Finds object with OID passed inside the child objects, one level down.
        /// </Summary>
        /// <param name="nOid">ObjectId of object to search for.</param>
        /// <returns>IObject - Child object found or null.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object matches its own OID before any child is searched.
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
			catch (Exception ex)
            {
                Logger.DoLog("ParameterSetPinVerification.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <Summary>
        /// Finds object with OID passed inside the child objects, recursively searches down the tree.
        /// </Summary>
        /// <param name="nOid">ObjectId of object to search for.</param>
        /// <returns>IObject - Child object found or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
			return InternalFindObjectDeep((long)nOid);
        }
        /// <Summary>
        /// Finds object with OID passed inside the child objects, recursively searches down the tree.
        /// </Summary>
        /// <param name="nOid">ObjectId of object to search for.</param>
        /// <returns>IObject - Child object found or null.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
			catch (Exception ex)
            {
                Logger.DoLog("ParameterSetPinVerification.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <Summary>
        /// Finds the object with the ServerObjectId in this hierarchy.
        /// </Summary>
        /// <param name="nServerObjectId">Specifies the ServerObjectId to look for.</param>
        /// <returns>IObject - Child object found or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
			return InternalFindServerObject((long)nServerObjectId);
        }
        /// <Summary>
        /// Finds the object with the ServerObjectId in this hierarchy.
        /// </Summary>
        /// <param name="nServerObjectId">Specifies the ServerObjectId to look for.</param>
        /// <returns>IObject - Child object found or null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the other finders, this one does not compare against its own OID. It only
                // asks the hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
			catch (Exception ex)
            {
                Logger.DoLog("ParameterSetPinVerification.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <Summary>
        /// Finds all object within the hierarchy or object tree.
        /// </Summary>
        /// <param name="dictServerObjects">Specifies the dictionary to add objects to.</param>
        /// <param name="bOnlyIncludeLoaded">Should only return objects that are already loaded.</param>
		/// <param name="nHierarchyLevel">Serves as recursion guard. Start value when called from caller is '0'.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook is called, so hooks get a depth one greater
                // than the caller. It starts at 0 from the public entry.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
			catch (Exception ex)
            {
                Logger.DoLog("ParameterSetPinVerification.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <Summary>
        /// Finds all sub object within the hierarchy or object tree.
        /// </Summary>
        /// <param name="childObjects">Specifies the list to add found sub objects to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added ahead of its children, so the list comes out in
                // parent-first order.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
			catch (Exception ex)
            {
                Logger.DoLog("ParameterSetPinVerification.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <Summary>
        /// Finds if the object with the Oid is referenced in this hierarchy.
        /// </Summary>
        /// <param name="nOid">Specifies the Oid to look for.</param>
        /// <returns>bool - If the object is referenced.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
			return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <Summary>
        /// Finds if the object with the Oid is referenced in this hierarchy.
        /// </Summary>
        /// <param name="nOid">Specifies the Oid to look for.</param>
        /// <returns>bool - If the object is referenced.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
			catch (Exception ex)
            {
                Logger.DoLog("ParameterSetPinVerification.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		#endregion
	}
}
