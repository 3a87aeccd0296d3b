/*
 * Acts as the client-side proxy for a vision system record held by a remote service, reached
 * through a channel typed as ServiceBiz.IVisionSystem. Constructors either ask the service to
 * create a record, optionally pre-linked to a static vision system, or wrap data and notifications
 * already received. Those paths that receive data route it through LoadData, which fixes the OID,
 * registers the object in the session cache and stores only the OID of the linked
 * StaticVisionSystem in a Coupler. The StaticVisionSystem property resolves that link lazily; its
 * setter pushes changes to the service inside a transaction and records the old object with
 * RollbackManager for IUndo.Undo. Remote calls share one retry loop bounded by the session's
 * MaxNumberOfRetryAttempts.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DataArchNotify = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// VisionSystem
	/// </summary>
	[Serializable]
	public sealed class VisionSystem : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		#region Fields

		/// <summary>
		/// Resolved link object; null means either not yet resolved or no link, and LoadData resets
		/// it to null so the getter resolves it again on next access.
		/// </summary>
		private StaticVisionSystem _fieldStaticVisionSystem;
		/// <summary>
		/// Holds the OID of the linked static vision system apart from the object itself; the
		/// getter tests IsLoaded and IsEmpty on it, and clearing the link sets it to 0.
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldStaticVisionSystemId = new ProxyArch.Objects.Coupler();

		#endregion

		#region Constructors

		/// <summary>
		/// This constructor only works when connecting to one SiplaceProServer. If you're connecting to several SiplaceProServers
		/// you must use the constructor VisionSystem(ProxyArch.Session session).
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VisionSystem(StaticVisionSystem objStaticVisionSystem)
		{
			// Creates a new server record, pre-linked when an object is given, using the session
			// bound by the base default constructor.
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting VisionSystem(objStaticVisionSystem==null?0:objStaticVisionSystem.OID)");
			// Commit is reached only when the retry loop finishes without an exception escaping; a
			// rethrown exception leaves the scope through Dispose without Commit.
			using(var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				// Each pass either checks liveness or performs the call; ForceCheckAlive and
				// HandleCommunicationError receive loopCount by ref, so they can change how many
				// attempts remain. If every attempt goes through those handlers, the loop ends
				// without LoadData having run.
				for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
				{
					try
					{
						// The liveness check applies only when the service is not marked alive and
						// the session is not initializing, so during initialization calls are
						// attempted regardless.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						}
						else
						{
							var data = new DataBiz.VisionSystem();

							// With a null argument the request goes out without the link field
							// being assigned here.
							if (objStaticVisionSystem != null)
								data.StaticVisionSystem_Long = objStaticVisionSystem.OID_Long;

							// The server's reply, not the request object, is what gets loaded, so
							// the OID comes from the server.
							LoadData(GetChannel().CreateWithInitialData(data));
							// Marks the service alive so later calls skip the liveness branch.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
					}
					catch(Exception ex)
					{
						// Any exception other than the two communication types is logged and
						// rethrown at once, ending the retries.
						Logger.DoLog("VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// You must use this constructor if you have more than one session instance. Otherwise use the default constructor.
		/// </summary>
		public VisionSystem(StaticVisionSystem objStaticVisionSystem, ProxyArch.Objects.Session session) : base(session)
		{
			// Same flow as the obsolete overload, but base(session) binds SessionInstance to the
			// given session, so cache and channel lookups use that session.
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting VisionSystem(objStaticVisionSystem==null?0:objStaticVisionSystem.OID)");
			using(var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						}
						else
						{
							var data = new DataBiz.VisionSystem();

							if (objStaticVisionSystem != null)
								data.StaticVisionSystem_Long = objStaticVisionSystem.OID_Long;

							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("VisionSystem(ProxyBiz.StaticVisionSystem objStaticVisionSystem, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Rebinds the deserialized object to the session reserved for deserialization,
		/// re-registers resource objects in the static non-server cache under their OID, then
		/// restores parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if(_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);

			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// This constructor only works when connecting to one SiplaceProServer. If you're connecting to several SiplaceProServers
		/// you must use the constructor VisionSystem(ProxyArch.Session session).
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystem(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VisionSystem()
		{
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting VisionSystem()");
			// Unlike the overloads taking a StaticVisionSystem, this creates an empty record with
			// Create and runs without a transaction scope.
			for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ce)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("VisionSystem(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// You must use this constructor if you have more than one session instance. Otherwise use the default constructor.
		/// </summary>
		public VisionSystem(ProxyArch.Objects.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting VisionSystem()");
			// Same as the parameterless constructor, with SessionInstance bound to the given
			// session.
			for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ce)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("VisionSystem(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched from the server; the object is added to the parent's
		/// sub-object cache only after LoadData, so the cache entry uses the final OID.
		/// </summary>
		internal VisionSystem(DataBiz.VisionSystem data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor but with different SetParent flags, and it also stores
		/// the association id in _aid after loading.
		/// </summary>
		internal VisionSystem(DataBiz.VisionSystem data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a creation notification without LoadData: the type is set explicitly, any
		/// bundled update packets are applied, and only then is IsLoaded set.
		/// </summary>
		internal VisionSystem(ProxyArch.Interfaces.IObject parent, DataArchNotify.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.VisionSystem);
			if(notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Carries no data, so the Coupler stays empty and the first read of StaticVisionSystem
		/// asks the service.
		/// </summary>
		internal VisionSystem(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.VisionSystem);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Data of any other type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
		{
			var pdata = data as DataBiz.VisionSystem;
			if(pdata != null)
			{
				LoadData(pdata);
			}
		}

		/// <summary>
		/// Loads under LockObject so concurrent loads and reloads of the same proxy do not
		/// interleave.
		/// </summary>
		internal void LoadData(DataBiz.VisionSystem data)
		{
			lock(LockObject)
			{
				// A resource object that is already loaded is never overwritten, so Reload on it
				// fetches data but changes nothing.
				if(IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading VisionSystem with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are being replaced and becomes true only after
				// the hook runs.
				IsLoaded = false;

				// Negative OIDs found in MapOids are swapped for their mapped value before
				// anything is cached; for example an incoming -5 with MapOids[-5] = 1042 becomes
				// 1042, while a negative OID absent from the map is kept.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);
				base.LoadData(data);

				// Registered as newly created under the final OID, after SetOid and the base load.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Only the OID of the link is stored; the object field is cleared so the getter
				// resolves it from the cache or service.
				_fieldStaticVisionSystemId.SetOID(data.StaticVisionSystem_Long, SessionInstance);
				_fieldStaticVisionSystem = null;

				// Resource objects are additionally kept in the static non-server cache.
				if(IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				UpdateObjectType(ObjectType.VisionSystem);

				// The hook runs before IsLoaded becomes true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			} // lock()
		}

		#endregion

		#region Public non-static methods

		/// <summary>
		/// Fetches current data by OID, parent id and server object id and loads it; the retry
		/// rules match the constructors.
		/// </summary>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting VisionSystem.Reload()");
			for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
					}
					else
					{
						var res = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(res);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ce)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("VisionSystem.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Public properties

		/// <summary>
		/// StaticVisionSystem Property
		/// </summary>
		[ProxyArch.Attributes.Model(true)]
		public StaticVisionSystem StaticVisionSystem
		{
			// Returns the cached object at once when set; otherwise it first tries the session
			// cache, then the service.
			get
			{
				for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						}
						else
						{
							if (_fieldStaticVisionSystem != null)
								break;

							// A loaded Coupler allows a cache lookup by OID without a remote call.
							if(_fieldStaticVisionSystemId.IsLoaded)
								_fieldStaticVisionSystem = SessionInstance.ObjectCache.GetSubObject<StaticVisionSystem>(_fieldStaticVisionSystemId.OID, false);

							// Goes to the service when no OID is known or the cache did not hold
							// the object.
							if(_fieldStaticVisionSystemId.IsEmpty || _fieldStaticVisionSystem == null)
							{
								var data = GetChannel().get_StaticVisionSystemNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								// Set straight after the remote call, before the result is
								// checked, since the call itself succeeded.
								SessionInstance.IsServiceAlive = true;
								// A null reply leaves the field null, so the getter returns null
								// and repeats the lookup on the next read.
								if(data != null)
								{
									_fieldStaticVisionSystemId.SetOID(data.OID_Long, SessionInstance);
									// Reuses a proxy for the returned data or creates one with
									// this object as parent, tied to ServerParentNamed.
									_fieldStaticVisionSystem = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserverReference<DataBiz.StaticVisionSystem, StaticVisionSystem>(SessionInstance, data, this, ServerParentNamed);
								}
							}

							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("VisionSystem:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// May be null when no link exists or the service returned nothing.
				return _fieldStaticVisionSystem;
			}
			set
			{
				// Nothing is sent when the value equals the current object, or when null is
				// assigned and the Coupler is not loaded; with a loaded Coupler and an unresolved
				// field, assigning null still clears the link on the server.
				if((_fieldStaticVisionSystem != null && _fieldStaticVisionSystem.Equals(value)) || (!_fieldStaticVisionSystemId.IsLoaded && value == null))
					return;

				// Session membership is checked before any remote call is made.
				ValidateObjectSessionInstances(value);

				using(var transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
							}
							else
							{
								if(value != null)
								{
									// The service is updated first, then the Coupler, the rollback
									// record and the field, so a failing service call leaves local
									// state untouched.
									GetChannel().set_StaticVisionSystemRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									_fieldStaticVisionSystemId.SetOID(value.OID_Long, SessionInstance);
									// The previous object is recorded before being overwritten;
									// Undo later receives it as the original value.
									RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.VisionSystem_StaticVisionSystem, this);
									_fieldStaticVisionSystem = value;
								}
								else
								{
									// Clearing uses the non-Ref setter with null, and the Coupler
									// is reset to 0.
									GetChannel().set_StaticVisionSystem_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									_fieldStaticVisionSystemId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldStaticVisionSystem, PropertyId.VisionSystem_StaticVisionSystem, this);
			
									// The detached object is removed from the named server
									// parent's sub-objects when such a parent exists.
									if(ServerParentNamed != null)
										ServerParentNamed.RemoveSubObject(_fieldStaticVisionSystem);

									_fieldStaticVisionSystem = null;
								}

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("VisionSystem:ProxyBiz.StaticVisionSystem StaticVisionSystem: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}

					// The transaction is committed only when the retry loop finishes without an
					// exception escaping.
					transactionScope.Commit();
				}
			}
		}

		#endregion

		#region Private non-static methods

		/// <summary>
		/// Reports the current association id, cast to int, to the service with the same retry
		/// handling.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(Logger.IsDebugEnabled) Logger.DoLog("Starting VisionSystem.OnUpdatedAssociation()");
			for (int loopCount = 0; loopCount < (int)SessionInstance.MaxNumberOfRetryAttempts; loopCount++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
					}
					else
					{
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ce)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, ce, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref loopCount, se, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("VisionSystem.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// The channel is looked up on every call by the contract name and this object's session;
		/// it is not kept in a field.
		/// </summary>
		private ServiceBiz.IVisionSystem GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<ServiceBiz.IVisionSystem>("IVisionSystem", SessionInstance);
		}

		#endregion

		#region Explicit interface implementation

		/// <summary>
		/// Exposes the raw service channel rather than this proxy.
		/// </summary>
		object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Creation notifications carry nothing handled here, so they go straight to the custom
		/// hook.
		/// </summary>
		internal override void ProcessCreateNotification(DataArchNotify.NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The custom hook's result is returned unchanged to the caller.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Packets are handled in the order received; only the StaticVisionSystem link is handled
		/// here, and every other property id goes to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(DataArchNotify.NotificationUpdate notificationUpdate)
		{	
			foreach (var updatePacket in notificationUpdate.Packets)
			{	
				var packetVersion = updatePacket.Version;
				var propertyId = (PropertyId)updatePacket.PropertyId_Int;

				switch (propertyId)
				{
					case PropertyId.VisionSystem_StaticVisionSystem:
						// NewValue is the new link OID; the packet version, the field and the
						// Coupler go to SetVersionAndUpdateReference.
						this.SetVersionAndUpdateReference(PropertyId.VisionSystem_StaticVisionSystem, packetVersion, ref _fieldStaticVisionSystem, _fieldStaticVisionSystemId, (long)updatePacket.NewValue);
						break;
					default :
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}

		/// <summary>
		/// The int overload widens to long and defers to it, as do the other obsolete int overloads
		/// below.
		/// </summary>
		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging; the finally block also runs when an exception
		/// escapes, and then logs that nothing was found.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObject(long nOid)
		{
			ProxyArch.Interfaces.IObject rvalue = null;
		
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting VisionSystem[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				rvalue = InternalFindObject(nOid);
				return rvalue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if(rvalue != null)
					Logger.DoLog("VisionSystem[{2}].FindObject({0}) found object type: {1}", nOid, rvalue.GetType().Name, OID_Long);
				else
					Logger.DoLog("VisionSystem[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper shape as FindObject, delegating to the deep search.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
		{
			ProxyArch.Interfaces.IObject rvalue = null;
		
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting VisionSystem[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				rvalue = InternalFindObjectDeep(nOid);
				return rvalue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if(rvalue != null)
					Logger.DoLog("VisionSystem[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rvalue.GetType().Name, OID_Long);
				else
					Logger.DoLog("VisionSystem[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}

		/// <summary>
		/// The argument is checked before the try, so the finally block can read Count without a
		/// null check.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting VisionSystem[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				Logger.DoLog("VisionSystem[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Validates the list, then collects this object and its eligible children into it.
		/// </summary>
		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Same wrapper shape as FindObject, searching by server object id.
		/// </summary>
		public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			ProxyArch.Interfaces.IObject rvalue = null;

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting VisionSystem[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				rvalue = InternalFindServerObject(nServerObjectId);
				return rvalue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(rvalue != null)
					Logger.DoLog("VisionSystem[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rvalue.GetType().Name, OID_Long);
				else
					Logger.DoLog("VisionSystem[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Logs the boolean result in the finally block, so false is logged when an exception
		/// escapes.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool rvalue = false;

			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting VisionSystem[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				rvalue = InternalIsReferencedInHierarchy(nOid);
				return rvalue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("VisionSystem[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rvalue, OID_Long);
			}
		}

		/// <summary>
		/// Only the first property of the operation is read, and only local state changes; no
		/// service call is made.
		/// </summary>
		void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
		{
			ProxyArch.Rollback.UndoProperty prop1 = operation[0];
			PropertyId propId = prop1.Id;
			object origValue = prop1.Value;

			switch(propId)
			{
				case PropertyId.VisionSystem_StaticVisionSystem:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldStaticVisionSystem + "] Orig Value = [" + origValue + "].", "Undo");
					// The current object is detached from the cache and its parent unless it is
					// the very instance being restored.
					if(_fieldStaticVisionSystem != null && !object.ReferenceEquals(_fieldStaticVisionSystem, (StaticVisionSystem)origValue))
						_fieldStaticVisionSystem.RemoveFromSubObjectCacheAndSetParentNull();
		
					ProxyBiz.StaticVisionSystem tmpStaticVisionSystem = _fieldStaticVisionSystem;
					_fieldStaticVisionSystem = (StaticVisionSystem)origValue;
					// The restored object, when not null, is re-parented to this object and added
					// back to the sub-object cache.
					if(_fieldStaticVisionSystem != null)
					{
						_fieldStaticVisionSystem.SetParent(this, false, true);
						_fieldStaticVisionSystem.AddToServerObjectSubObjectCache(this);
					}
					origValue = tmpStaticVisionSystem;
					break;
				default :
					// Other property ids are handed to the custom undo hook.
					origValue = OnCustomUndo(propId, origValue);
					break;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Search order is this object, then the linked object, then its subtree, then the hook. It
		/// reads the field, not the property, so an unresolved link is never fetched by a search.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
					return this;

				ProxyArch.Interfaces.IObject obj = null;

				if(_fieldStaticVisionSystem != null)
				{
					if(_fieldStaticVisionSystem.OID_Long == nOid)
						return _fieldStaticVisionSystem;

					obj = ((ProxyArch.Interfaces.InternalIObject)_fieldStaticVisionSystem).InternalFindObject(nOid);
					if(obj != null)
						return obj;
				}

				obj = OnInternalFindObject(nOid);
				return obj;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but the linked object is searched with its deep
		/// variant.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject obj = null;

				if(OID_Long == nOid)
					return this;

				if(_fieldStaticVisionSystem != null)
				{
					if(_fieldStaticVisionSystem.OID_Long == nOid)
						return _fieldStaticVisionSystem;
	
					obj = ((ProxyArch.Interfaces.InternalIObject)_fieldStaticVisionSystem).InternalFindObjectDeep(nOid);
					if(obj != null)
						return obj;
				}

				obj = OnInternalFindObjectDeep(nOid);
				return obj;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the other searches, this object's own id is not compared; only the linked object
		/// and the hook are asked.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				ProxyArch.Interfaces.IObject obj = null;

				if(_fieldStaticVisionSystem != null)
				{
					obj = ((ProxyArch.Interfaces.InternalIObject)_fieldStaticVisionSystem).InternalFindServerObject(nServerObjectId);
					if(obj != null)
						return obj;
				}

				obj = OnInternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The level is incremented before being passed on, so a call with 0 hands 1 to both the
		/// linked object and the hook; resource objects are skipped.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;

				if (_fieldStaticVisionSystem != null && !_fieldStaticVisionSystem.IsResourceObject)
					((ProxyArch.Interfaces.InternalIObject)_fieldStaticVisionSystem).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object is added first, so the list is parent-first; a linked object that is a
		/// resource or named object is not descended into.
		/// </summary>
		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);

				if (_fieldStaticVisionSystem != null && !_fieldStaticVisionSystem.IsResourceObject && !_fieldStaticVisionSystem.IsNamedObject)
					((ProxyArch.Interfaces.InternalIObject)_fieldStaticVisionSystem).InternalGetChildSubObjects(childObjects);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true as soon as this object, the linked object or its hierarchy matches,
		/// otherwise defers to the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
					return true;

				if(_fieldStaticVisionSystem != null)
				{
					if(_fieldStaticVisionSystem.OID_Long == nOid)
						return true;
					if(((ProxyArch.Interfaces.InternalIObject)_fieldStaticVisionSystem).InternalIsReferencedInHierarchy(nOid))
						return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("VisionSystem.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
	}
}
