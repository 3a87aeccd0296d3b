/*
 * Keeps a client-side mirror of a backend object that holds two optimizer settings, an int cap
 * (default 10) and a bool flag, and sends every change through a service channel. Public
 * constructors and Reload fetch data from the backend and pass it to LoadData. Internal
 * constructors build the object from data or a create notification as a child of a parent object.
 * Property setters write to the backend first, then record the old value with RollbackManager,
 * then change the local field, so IUndo.Undo can restore it. Update packets overwrite fields by
 * property id, and lookups test this object's own OID before calling On-prefixed hooks.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region Definition
		/// <summary>
		/// The object which defines the maximum count of a component to be setup during 
		/// Component Splitting.
		/// Note: Component Splitting can be enabled in the pick path optimization. 
		/// It splits operations for the same component type into smaller groups if it is beneficial for the optimization result.
		/// </summary>
		[Serializable()]
		public sealed class ComponentMaxSetupCount : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
		{
		#endregion
		#region Fields (rw towards client)
		//===============================================================================
		#region Serialization Handler
			void IDeserializationCallback.OnDeserialization(object sender)
			{
				// The session comes from Session.InitializingSessionForDeserialization rather than
				// from the serialized data, and the null check below covers the case where that
				// yields none.
				SetSessionInstance(Session.InitializingSessionForDeserialization);
				if(_session != null && IsResourceObject)
				{
					// Resource objects go back into the session's static non-server cache under
					// their long OID, the same registration LoadData makes for them.
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// Parent links are restored last, after the session and cache entry are in place.
				SetParentsAfterDeserialization();			
			}
		#endregion
		//===============================================================================
			private int _fieldMaxSetupCount = 10; 
			/// <summary>
			/// _fieldMaxSetupCount above starts at 10 and this flag at false, matching the
			/// DefaultValue attributes on the properties. Objects built by the association and
			/// notification constructors keep these defaults until data or an update packet
			/// arrives.
			/// </summary>
			private bool _fieldIgnore; 
		#endregion
		//===============================================================================
		//===============================================================================
		#region c'tor/d'tor
			/// <summary>
			/// Create a new ComponentMaxSetupCount object inside the default backend server instance
			/// </summary>
			// [c'tor] 
			[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ComponentMaxSetupCount(ProxyArch.Session session) if you are connecting to more than one adapter.")]
			public ComponentMaxSetupCount() 
			{
				// Asks the backend to create a new object through the channel and loads the
				// returned data. All work runs under LockObject in a retry loop. The loop repeats
				// until a call succeeds, a non-communication exception is rethrown, or
				// retryAttempt reaches SessionInstance.MaxNumberOfRetryAttempts.
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ComponentMaxSetupCount()");
				}
				// The counter is passed by reference into the ReliableChannelHelper calls, so
				// those helpers control how quickly the loop uses up its attempts.
				int retryAttempt = 0;
				lock (LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service was last marked dead and the session is not
							// initializing, this pass only checks liveness and makes no create
							// call. During initialization the call is tried regardless.
							if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							}
							else
							{
								LoadData(GetChannel().Create());									
								// IsServiceAlive is set back to true only after both the backend
								// call and LoadData have returned without throwing.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							// Communication and socket failures are handed to the helper and the
							// loop goes on. Any other exception type is logged and rethrown below,
							// which ends the loop.
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentMaxSetupCount(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
			
			/// <summary>
			/// Create a new ComponentMaxSetupCount object inside a specific backend server instance
			/// </summary>
			// [c'tor] 
			public ComponentMaxSetupCount(ProxyArch.Objects.Session session) : base(session) 
			{
				// Same create-and-load retry loop as the parameterless constructor, but bound to
				// the given session through the base constructor, so SessionInstance, the channel
				// and the retry limit all come from that session.
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ComponentMaxSetupCount()");
				}
				int retryAttempt = 0;
				lock (LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							}
							else
							{
								LoadData(GetChannel().Create());									
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentMaxSetupCount(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}

			/// <summary>
			/// Creates a new ComponentMaxSetupCount object inside a specific backend server instance loaded from 
			/// the given data parameter. This is a anonymous subobject of the given parent.
			/// </summary>
			// [c'tor] 
			internal ComponentMaxSetupCount(DataObjects.ComponentMaxSetupCount data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session) 
			{
				// The parent is registered before LoadData, so the object is attached by the time
				// it is loaded and cached. The second argument is true here and false in the
				// association constructor below.
				SetParent(parent, true, true);
				LoadData(data);
				// Registration in the parent's sub-object cache comes last, after the data and OID
				// are set.
				AddToServerObjectSubObjectCache(parent);
			}

			/// <summary>
			/// Creates a new ComponentMaxSetupCount object inside a specific backend server instance loaded from 
			/// the given data parameter. This is a association object of the given parent.
			/// </summary>
			// [c'tor] 
			internal ComponentMaxSetupCount(DataObjects.ComponentMaxSetupCount data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session) 
			{
				SetParent(parent, false, true);
				LoadData(data);
				// The association id is stored after LoadData. OnUpdatedAssociation later sends it
				// to the backend as an int.
				_aid = aid;
				AddToServerObjectSubObjectCache(parent);
			}
			
			/// <summary>
			/// create an object from a create notification
			/// </summary>
			// [c'tor] 
			internal ComponentMaxSetupCount(ProxyArch.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
			{
				// The base constructor receives the notification itself. Here the object is
				// attached and typed, then filled only from the embedded update, if any, so
				// properties missing from that update keep their defaults.
				SetParent(parent, false, true);
				UpdateObjectType(ProxyTypes.ObjectType.ComponentMaxSetupCount);
				if (notificationCreate.NotificationUpdate != null)
				{
					// The embedded packets go through ProcessUpdateNotification, exactly as a
					// later update would.
					ProcessUpdateNotification(notificationCreate.NotificationUpdate);
				}
				// The object is marked loaded without calling LoadData, so the OID mapping and
				// object-cache steps of LoadData do not run on this path.
				this.IsLoaded = true;
				AddToServerObjectSubObjectCache(parent);
			}

			/// <summary>
			/// Builds an association object with no data: the fields keep their defaults of 10 and
			/// false, and IsLoaded is set directly.
			/// </summary>
			internal ComponentMaxSetupCount(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session) 
			{
				SetParent(parent, false, true);
				UpdateObjectType(ProxyTypes.ObjectType.ComponentMaxSetupCount);
				_aid = aid;
				this.IsLoaded = true;
				AddToServerObjectSubObjectCache(parent);
			}

			/// <summary>
			/// Entry point for loading from the base data type. Data of any other type, or null, is
			/// ignored because the as-cast yields null.
			/// </summary>
			internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
			{
				var objData = data as DataObjects.ComponentMaxSetupCount;
				if (objData != null)
				{
					LoadData(objData);
				}
			}

			/// <summary>
			/// Copies backend data into this proxy under LockObject. The OID is resolved first,
			/// then the base data, cache registration, the two fields and the object type are
			/// applied. IsLoaded becomes true again only once OnLoadDataComplete has returned.
			/// </summary>
			internal void LoadData(DataObjects.ComponentMaxSetupCount data)
			{
 				lock (LockObject)
				{
				   // A resource object that is already loaded is never loaded again, so Reload
				   // leaves its fields as they are. Other objects are overwritten on every call.
				   if (this.IsLoaded && IsResourceObject) return; //already loaded
				    Logger.DoLog("Loading ComponentMaxSetupCount with OID: {0}", data.OID_Long);
                    // IsLoaded stays false for the whole load, so if any later step throws, the
                    // object is left marked unloaded.
                    IsLoaded = false;
				    // A negative OID that the session has mapped is replaced by its mapped value,
				    // and the incoming data object itself is changed. For example, data with OID
				    // -5 and a map entry from -5 to 1200 is loaded and cached as OID 1200.
				    // Negative OIDs without an entry are kept.
				    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    		data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				    SetOid(data.OID_Long);

                    base.LoadData(data);
					// Every load registers the object as newly created under its resolved OID.
					// Resource objects are also added to the static cache below.
					SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
					_fieldMaxSetupCount = data.MaxSetupCount; 
					_fieldIgnore = data.Ignore; 

					if (IsResourceObject)
					{
						SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
					}

					// The type is set on every load, so objects from each loading constructor end
					// up with the same ObjectType.
					UpdateObjectType(ProxyTypes.ObjectType.ComponentMaxSetupCount);

					// OnLoadDataComplete runs while IsLoaded is still false and the lock is still
					// held.
					OnLoadDataComplete(data);

					IsLoaded = true;
				}
			}
			
			/// <summary>
			/// Reexecutes the Get-Function for all properties of this object
			/// </summary>
			/// <remarks>
			/// This is needed if something changes the data in the backend. 
			/// Locally loaded data would be chached and getting the same properties again would return the old values.
			/// </remarks>
			// [Reload] 
			public override void Reload()
			{
				// Fetches current data for this OID, parent id and server object id from the
				// backend and passes it through LoadData. It uses the same liveness check and
				// retry handling as the constructors.
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting ComponentMaxSetupCount.Reload()");
				}
				int retryAttempt = 0;
				lock (LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							}
							else
							{
								// For a resource object that is already loaded, LoadData returns
								// at once, so the fetched data has no effect.
								DataObjects.ComponentMaxSetupCount data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentMaxSetupCount.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		#endregion
		//===============================================================================
		#region Properties (rw towards client)
			/// <summary>
			/// Parameterizes the maximum count of a given Component (SetupComponentId + SubTypeId) setup in the same Splitting operation.
			/// </summary>
			/// <remarks>
			/// <para>
			///   Prerequisites: 
			///   None
			/// </para>
			/// <para>
			///   Job Mix Management: 
			///   Not affected.
			/// </para>
			/// </remarks>
 			[Model(true)]
			[DefaultValue(10)]
			[Documentation(@"The maximum count of a component that the optimizer is allowed to setup during a run of the setup optimization (Component Splitting)")]
			[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
			public int MaxSetupCount
			{
				// Reads only the local field. The value changes through the setter, update
				// notifications, LoadData and Undo, never by querying the backend here.
				get {return _fieldMaxSetupCount;}
				set 
				{
					// Setting the current value returns before any transaction, lock or backend
					// call is made.
					if (_fieldMaxSetupCount.Equals(value)) return;
					// The backend write happens inside a TransactionScope that is committed only
					// after the retry loop ends. An exception thrown from the loop skips the
					// Commit call.
					using(TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int retryAttempt = 0;
						lock (LockObject)
						{
							while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									}
									else
									{
										// The backend is written first. If this call throws,
										// neither the rollback entry nor the local field is
										// touched.
										GetChannel().set_MaxSetupCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// update rollback cache
										RollbackManager.Set(_fieldMaxSetupCount, ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount, this);

										// The old value is recorded with RollbackManager before
										// this assignment, so Undo gets the value from before the
										// change. For example, changing 10 to 4 records 10.
										_fieldMaxSetupCount = value;
										SessionInstance.IsServiceAlive = true;									
										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
								}
								catch (SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentMaxSetupCount:int MaxSetupCount: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit runs outside the lock, once the loop has ended.
						ts.Commit();
					}
				}
			}
			/// <summary>
			/// Parameterizes the optimizer to ignore the value of MaxSetupCount.
			/// </summary>
			/// <remarks>
			/// <para>
			///   Prerequisites: 
			///   None
			/// </para>
			/// <para>
			///   Job Mix Management: 
			///   Not affected.
			/// </para>
			/// </remarks>
 			[Model(true)]
			[DefaultValue(false)]
			[Documentation(@"Parameterizes the optimizer to ignore the value of MaxSetupCount.")]
			[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
			public bool Ignore
			{
				// Like MaxSetupCount, this reads only the local flag.
				get {return _fieldIgnore;}
				set 
				{
					// Same no-op shortcut, transaction and backend-first order as the
					// MaxSetupCount setter, applied to the bool flag.
					if (_fieldIgnore.Equals(value)) return;
					using(TransactionScope ts = new TransactionScope(SessionInstance))
					{
						int retryAttempt = 0;
						lock (LockObject)
						{
							while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									}
									else
									{
										GetChannel().set_Ignore_Long(OID_Long, ParentId_Long, ServerObjectId, value);

										// update rollback cache
										RollbackManager.Set(_fieldIgnore, ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore, this);

										// The rollback entry for the old flag is made before this
										// assignment, and Undo relies on it to restore the flag.
										_fieldIgnore = value;
										SessionInstance.IsServiceAlive = true;									
										break;
									}
								}
								catch (CommunicationException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
								}
								catch (SocketException e)
								{
									ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("ComponentMaxSetupCount:bool Ignore: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						ts.Commit();
					}
				}
			}
			#endregion
			//===============================================================================
		#region Methods
		//- Association Handling Special Code -------------------------------------------
		protected override void OnUpdatedAssociation()
		{
			// Tells the backend that this object's association changed. It sends the server object
			// id, the parent id and the stored association id cast to int, using the same liveness
			// check and retry loop.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount.OnUpdatedAssociation()");
			}
			int retryAttempt = 0;
			lock (LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ComponentMaxSetupCount.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		//- Hidden Methods -------------------------------------------------------------
		private IComponentMaxSetupCount GetChannel()
		{
			// No channel is stored on the object. Each backend call fetches one from
			// SessionManager by contract name and this object's session.
			return SessionManager.GetChannel<IComponentMaxSetupCount>(@"IComponentMaxSetupCount", SessionInstance);
		}
		/// <summary>
		/// Exposes the same channel lookup through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// All create handling is left to OnCustomProcessCreateNotification, and this class
			// adds no create logic of its own.
			int AID = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// Whether a sub-object deletion applies is decided entirely by the custom hook, and
			// its result is returned unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order, so a later packet for the same property goes through
			// SetVersionAndUpdate again with its own version.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				// The packet's numeric id is cast to PropertyId. Ids other than the two handled
				// here go to OnCustomProcessUpdateNotification.
				ProxyTypes.PropertyId id = (ProxyTypes.PropertyId)packet.PropertyId_Int;
				switch (id)
				{
					case ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount:
						// NewValue is unboxed with a direct cast, so a packet whose boxed value is
						// not an int throws InvalidCastException here. The bool case below works
						// the same way.
						this.SetVersionAndUpdate<int>(ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount, version, ref _fieldMaxSetupCount, (int)packet.NewValue);
						break;
					case ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore:
						this.SetVersionAndUpdate<bool>(ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore, version, ref _fieldIgnore, (bool)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		//- General Methods ------------------------------------------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			// An int OID widens to long without loss, so both overloads search the same way.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
		/// exception is rethrown, and then reports "did not find" because childObject is still
		/// null.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject childObject = null;
			
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				childObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(childObject != null)
				{
					Logger.DoLog(@"ComponentMaxSetupCount[{2}].FindObject({0}) found object type: {1}", nOid, childObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog(@"ComponentMaxSetupCount[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return childObject;
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper as FindObject, around the deep search.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject childObject = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				childObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(childObject != null)
				{
					Logger.DoLog(@"ComponentMaxSetupCount[{2}].FindObjectDeep({0}) found object type: {1}", nOid, childObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog(@"ComponentMaxSetupCount[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return childObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check runs before logging and traversal, so a null dictionary fails before
			// any hook is called. The count logged in finally is the dictionary's whole size,
			// including entries the caller added beforehand.
			if(dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ComponentMaxSetupCount[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before traversal. Otherwise the list receives this object
			// first, then whatever the hook adds.
			if(childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, which runs the same way as FindObject.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject childObject = null;
			
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				childObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(childObject != null)
				{
					Logger.DoLog(@"ComponentMaxSetupCount[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, childObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog(@"ComponentMaxSetupCount[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return childObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(long nOid)
		{
			// The result starts as false, so the log in finally shows false when the inner call
			// throws.
			bool bRefFound = false;
			
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			
			try
			{
				bRefFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ComponentMaxSetupCount[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRefFound, OID_Long);
			}
			return bRefFound;
		}


		void IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is used. The field is restored
			// directly, with no backend call, so the value on the backend is not changed by this
			// method.
			ProxyArch.Rollback.UndoProperty action = operation[0];
			ProxyTypes.PropertyId id = action.Id;
			object undoValue = action.Value;
			switch (id)
			{
				case ProxyTypes.PropertyId.ComponentMaxSetupCount_MaxSetupCount:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldMaxSetupCount.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
					// The stored value is unboxed as int. It is the value RollbackManager.Set
					// recorded in the MaxSetupCount setter before the change.
					_fieldMaxSetupCount = (int)undoValue;
					break;
				}
				case ProxyTypes.PropertyId.ComponentMaxSetupCount_Ignore:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + this._fieldIgnore.ToString() + "] Orig Value = [" + undoValue + "].", "Undo");
					// The stored value is unboxed as bool, as recorded by the Ignore setter.
					_fieldIgnore = (bool)undoValue;
					break;
				}
				default:
				{
					// Other property ids are handed to OnCustomUndo.
					undoValue = OnCustomUndo(id, undoValue);
					break;
				}
			}
		}
		#endregion
		//===============================================================================
		#region Internal Methods (children/parent traversal)


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// The object matches itself by OID. Any other id is passed to
				// OnInternalFindObject.
				if(OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				// Same self-match first, then the deep hook.
				if(OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Unlike the OID searches, this never matches the object itself, and all matching
				// is left to the hook.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{

			try
			{
				// The level is raised by one before the hook is called. Because the int is passed
				// by value, the caller's level is unchanged: a call at level 0 hands 1 to
				// OnInternalGetChildServerObjects.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{			
			try
			{
				// This object is added to the list before the hook adds any children.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this object's own counts as referenced. Other ids are checked by
				// the hook.
				if(OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ComponentMaxSetupCount.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		//===============================================================================
		#region Obsolete Methods
		/// <summary>
		/// Create a new ComponentMaxSetupCount object inside the default backend server instance
		/// </summary>
		/// <param name="nMaxSetupCount">The maximum count of the component to be setup</param>
		/// <param name="bIgnore">TRUE to make the optimizer ignore the maximum setup count.</param>
		// [c'tor] 
		[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use ComponentMaxSetupCount(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ComponentMaxSetupCount(int? nMaxSetupCount,bool? bIgnore) 
		{
			// Creates the object on the backend with initial values in one CreateWithInitialData
			// call. A null argument leaves that field as the new data object has it, so passing
			// (null, true) sets only Ignore. Unlike the parameterless constructor, the work runs
			// inside a TransactionScope committed after the loop.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount(nMaxSetupCount,bIgnore)");
			}
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int retryAttempt = 0;
				lock (LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							}
							else
							{
								// A fresh data object is built on each attempt, so every retried
								// pass sends the same values.
								DataObjects.ComponentMaxSetupCount data = new DataObjects.ComponentMaxSetupCount();
				
								if (nMaxSetupCount.HasValue)
									data.MaxSetupCount = nMaxSetupCount.Value;
								if (bIgnore.HasValue)
									data.Ignore = bIgnore.Value;
				
								LoadData(GetChannel().CreateWithInitialData(data));	
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentMaxSetupCount(int? nMaxSetupCount,bool? bIgnore): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}
		/// <summary>
		/// Create a new ComponentMaxSetupCount object inside a specific backend server instance
		/// </summary>
		/// <param name="nMaxSetupCount">The maximum count of the component to be setup</param>
		/// <param name="bIgnore">TRUE to make the optimizer ignore the maximum setup count.</param>
		// [c'tor] 
		public ComponentMaxSetupCount(int? nMaxSetupCount,bool? bIgnore, ProxyArch.Objects.Session session) : base(session) 
		{
			// Same create-with-initial-values flow as the obsolete overload above, but the
			// transaction, lock, channel and retry limit come from the given session.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ComponentMaxSetupCount(nMaxSetupCount,bIgnore)");
			}
			using(TransactionScope ts = new TransactionScope(SessionInstance))
			{
				int retryAttempt = 0;
				lock (LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((SessionInstance.IsServiceAlive == false) && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							}
							else
							{
								// As above, the data object is rebuilt on each attempt from the
								// two nullable arguments.
								DataObjects.ComponentMaxSetupCount data = new DataObjects.ComponentMaxSetupCount();
				
								if (nMaxSetupCount.HasValue)
									data.MaxSetupCount = nMaxSetupCount.Value;
								if (bIgnore.HasValue)
									data.Ignore = bIgnore.Value;
				
								LoadData(GetChannel().CreateWithInitialData(data));	
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ComponentMaxSetupCount(int? nMaxSetupCount,bool? bIgnore, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

		#endregion
		#region Finish
		}
}
#endregion
